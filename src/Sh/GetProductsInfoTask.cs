/*
 * Requests product info once per process through a static flag and finishes on every run; Reset
 * lets the next run request again.
 */
namespace Sh
{
    internal class GetProductsInfoTask : LoadingBaseTask
    {
        private static bool _performed;

        protected override void Perform()
        {
            if (!_performed)
            {
                MRGSWrapper.GetProductsInfo();
                _performed = true;
            }
            Finished();
        }

        public static void Reset()
        {
            _performed = false;
        }
    }
}
