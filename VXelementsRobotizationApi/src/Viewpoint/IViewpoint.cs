namespace VXelementsRobotizationApi.Viewpoint
{
    /// <summary>
    /// Interface to control the Viewpoint integration.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public interface IViewpoint
    {
    }
}
