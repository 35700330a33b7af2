/*
 * Single shared marker object that stands for a successful request carrying no data.
 */
namespace Sh.ResourceLoading.Requests
{
    public class FakeRequestResult
    {
        private FakeRequestResult()
        {
        }

        public static readonly FakeRequestResult Instance = new FakeRequestResult();
    }
}
