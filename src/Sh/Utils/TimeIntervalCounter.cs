namespace Sh.Utils
{
    /// <summary>
    /// Счетчик проверяет наступил ли интервал времени с прошлого раза
    /// </summary>
    public class TimeIntervalCounter 
    {
        readonly int _intervalMilliseconds;
        long _lastCheckTime;
        
        /// <param name="intervalSeconds">Задержка интервала проверки секунд</param>
        public TimeIntervalCounter(float intervalSeconds)
        {
            // The int cast truncates, e.g. 1.5005 s gives 1500 ms.
            this._intervalMilliseconds = (int)(intervalSeconds * 1000);
            this._lastCheckTime = GameTime.MillisecondsFromStart;
        }
        
        /// <summary>
        /// True если задержка истекла, иначе false
        /// </summary>
        public bool Check()
        {
            // Check does not restart the interval, so the caller must call Reset after acting on
            // true.
            return GameTime.MillisecondsFromStart - this._lastCheckTime >= this._intervalMilliseconds;
        }
        
        /// <summary>
        /// Сбросить счетчик
        /// </summary>
        public void Reset()
        {
            this._lastCheckTime = GameTime.MillisecondsFromStart;
        }
        
        /// <summary>
        /// Сбросит задержку на столько времени, чтобы следующая проверка обнаружила интервал
        /// </summary>
        public void ForceNextCheck()
        {
            // This makes the elapsed time equal the interval, and >= makes Check true at once.
            this._lastCheckTime = GameTime.MillisecondsFromStart - this._intervalMilliseconds;
        }
    }
}
