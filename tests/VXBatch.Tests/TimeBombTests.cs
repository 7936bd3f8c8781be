/*
 * Checks the trial's fixed trigger date and that the bomb reports itself activated; the assembly
 * attribute makes every test here run one at a time.
 */
using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VXBatch.Tests
{
    public class TimeBombTests
    {
        [Fact]
        public void TrialIsOverAfterTheTriggerDate()
        {
            TimeBomb bomb = new TimeBomb();

            Assert.Equal(new DateTime(2021, 12, 31), bomb.TriggerDate);
            Assert.True(bomb.BombIsActivated());
        }
    }
}
