namespace Sh.Fps
{
    /// <summary>
    /// A named value shown on the fps meter.
    /// </summary>
    public abstract class FpsMeterValue
    {
        public abstract string GetName();
        public abstract float GetCurrent();
    }
}
