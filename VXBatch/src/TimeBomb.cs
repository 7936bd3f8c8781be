/*
 * Holds a fixed trigger date that the form shows in its title when ActiveLicense returns false.
 */
using System;

namespace VXBatch
{
    //Allows Testing for a Limited Time
    public class TimeBomb
    {
        private DateTime triggerDate;

        public TimeBomb()
        {
            this.triggerDate = new DateTime(2021, 12, 31);

        }

        public DateTime TriggerDate
        {
            get
            {
                return this.triggerDate;
            }
        }

        //Returns True if the Bomb has Exploded
        public bool BombIsActivated()
        {
            // Compares with local time; the trigger date is at midnight, so it counts as passed
            // from the start of that day.
            if (this.TriggerDate < DateTime.Now)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool ActiveLicense()
        {
            return false;
        }

    }
}
