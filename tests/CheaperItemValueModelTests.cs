/*
 * Checks that starting a game with the module registers exactly one DefaultItemValueModel, and
 * that Program.Price turns fixed item specs into fixed prices.
 */
using MakeEverythingCheaper.Example;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;
using Xunit;

namespace MakeEverythingCheaper.Tests
{
    public class CheaperItemValueModelTests
    {
        [Fact]
        public void StartingAGameRegistersOneItemValueModel()
        {
            var models = GameStarter.StartGame(new SubModule()).Models;
            Assert.IsAssignableFrom<DefaultItemValueModel>(Assert.Single(models));
        }

        // p = (int)(bonus 2^tier (1 + 0.2 (a - 1)) + 100 max(0, a - 1)); cut: p (2 - 2.01^(min(p, 100000) / 120000))
        [Theory]
        [InlineData("Armor:BodyArmor:3:1", 954)]
        [InlineData("Armor:HeadArmor:3:1", 796)]
        [InlineData("Weapon:Invalid:3:1", 796)]
        [InlineData("Horse:Horse:3:1", 800)]
        [InlineData("TradeItem:Invalid:3:1", 800)]
        [InlineData(":Invalid:3:2", 100)]
        [InlineData("Saddle:Invalid:3:1", 796)]
        [InlineData("Armor:LegArmor:3:0", 764)]
        [InlineData("Armor:HandArmor:10:1", 25900)]
        public void PricesFollowTheRules(string item, int expected)
        {
            // Worked case: tier 3, appearance 1 and bonus 100 give p = 800, and the cut gives 800
            // × (2 − 2.01^(800/120000)) ≈ 796.3, which is 796 after truncation. Specs that expect
            // 800 are left uncut.
            Assert.Equal(expected, Program.Price(item));
        }
    }
}
