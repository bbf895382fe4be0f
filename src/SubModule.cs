/*
 * Replaces item pricing once a game starts. SubModule registers CheaperItemValueModel with the
 * game starter. Its CalculateValue prices each item from three inputs: a tier multiplier, a base
 * set by the item's component type, and the item's Appearance. For every item except horses and
 * trade goods, that raw price is then scaled by CalcValueAdjustment, a factor that shrinks as the
 * price grows.
 */
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

namespace MakeEverythingCheaper
{
    internal class CheaperItemValueModel : DefaultItemValueModel
    {
        public override int CalculateValue(ItemObject item)
        {
            int itemValue = 0;
            float tierMultiplier = 1f;

            // Items without a component keep a tier multiplier of 1 and a base of 1.
            if (item.ItemComponent != null)
            {
                tierMultiplier = this.GetEquipmentValueFromTier(item.Tierf);
            }

            float bonusMult = 1f;

            if (item.ItemComponent is ArmorComponent)
            {
                // Body, hand and leg armor get a base of 120, and other armor types get 100.
                bonusMult = item.ItemType == ItemObject.ItemTypeEnum.BodyArmor ? 120 : item.ItemType == ItemObject.ItemTypeEnum.HandArmor ? 120 : item.ItemType == ItemObject.ItemTypeEnum.LegArmor ? 120 : 100;
            }
            else if (item.ItemComponent is WeaponComponent)
            {
                bonusMult = 100;
            }
            else if (item.ItemComponent is HorseComponent)
            {
                bonusMult = 100;
            }
            else if (item.ItemComponent is SaddleComponent)
            {
                bonusMult = 100;
            }
            else if (item.ItemComponent is TradeItemComponent)
            {
                bonusMult = 100;
            }

            // With Appearance 1 both appearance terms vanish, so a weapon with tier multiplier 2
            // is priced 100 * 2 = 200.
            var itemValuePreAdjust = (int) (bonusMult * tierMultiplier * (1 + 0.2f * (item.Appearance - 1)) + 100 * (System.Math.Max(0, item.Appearance - 1)));
            if (item.ItemComponent is HorseComponent || item.ItemComponent is TradeItemComponent)
            {
                itemValue = itemValuePreAdjust;
            }
            else
            {            
                itemValue = (int)(itemValuePreAdjust * (float)CalcValueAdjustment(itemValuePreAdjust));
            }

            return itemValue;
        }

        /// <summary>
        /// Returns 2 - 2.01^(v/120000), with v capped at 100000. The factor is 1 at 0, about 0.994
        /// at 1000 and about 0.21 at the cap, so dearer items lose more of their price.
        /// </summary>
        private double CalcValueAdjustment(int value)
        {
            double cappedValue = value;
            if (cappedValue > 100000)
            {
                cappedValue = 100000;
            }
            double baseNum = 2.01;
            double curve = System.Math.Pow(baseNum, cappedValue / 120000);
            return 2 - curve;
        }
    }

    public class SubModule : MBSubModuleBase
    {

        protected override void OnGameStart(Game game, IGameStarter starterObject)
        {
            base.OnGameStart(game, starterObject);

            starterObject.AddModel(new CheaperItemValueModel());

        }
    }
}
