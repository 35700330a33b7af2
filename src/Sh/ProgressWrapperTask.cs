namespace Sh
{
    /// <summary>
    /// Runs a task and shows its progress squeezed into the range from..to of this step.
    /// </summary>
    public class ProgressWrapperTask : LoadingBaseTask
    {
        private readonly LoadingBaseTask _task;
        private readonly float _from;
        private readonly float _to;

        public override string Name
        {
            get { return _task.Name; }
        }

        public ProgressWrapperTask(LoadingBaseTask task, float from, float to)
        {
            _task = task;
            _from = from;
            _to = to;
        }

        protected override void Perform()
        {
            _task.Start(Finished, progress => SetProgress(_from + (_to - _from) * progress));
        }

        protected override void OnAbort()
        {
            _task.Abort();
        }
    }
}
