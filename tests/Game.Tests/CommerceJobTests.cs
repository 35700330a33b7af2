using System.Linq;
using Sh;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    [Collection(BootedGame.Name)]
    public class CommerceJobTests
    {
        private readonly BootedGame _game;
        private readonly ITestOutputHelper _output;

        public CommerceJobTests(BootedGame game, ITestOutputHelper output)
        {
            _game = game;
            _output = output;
        }

        [Fact]
        public void Debug()
        {
            var offers = Main.Instance.Session.Offers;
            var all = (System.Collections.IEnumerable) typeof(Sh.Offers.OffersManager).GetField("_offers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(offers);
            foreach (Sh.Offers.Offer o in all)
            {
                _output.WriteLine("offer " + o.GetId() + " show " + o.CanShowInDialog() + " deadtime " + o.IsDeadByTime(0) + " custom " + o.IsDeadByCustomLogic() + " scheme " + o.Settings.Display.HasOfferWindowScheme);
            }
            _output.WriteLine("settings offer " + DataHelper.Offers.GetById(301));
        }
    }
}
