// A plain stand-in for the host game's TaleWorlds.Core and TaleWorlds.MountAndBlade assemblies:
// only what src/SubModule.cs names.
using System.Collections.Generic;

namespace TaleWorlds.Core
{
    public class ItemObject
    {
        /// <summary>
        /// This stub lists six kinds; the game's enum has many more, such as weapons and goods,
        /// numbered differently.
        /// </summary>
        public enum ItemTypeEnum
        {
            Invalid,
            HeadArmor,
            BodyArmor,
            HandArmor,
            LegArmor,
            Horse
        }

        public ItemComponent ItemComponent { get; set; }
        public ItemTypeEnum ItemType { get; set; }
        public float Tierf { get; set; }
        public float Appearance { get; set; }
    }

    public class ItemComponent
    {
    }

    public class ArmorComponent : ItemComponent
    {
    }

    public class WeaponComponent : ItemComponent
    {
    }

    public class HorseComponent : ItemComponent
    {
    }

    public class SaddleComponent : ItemComponent
    {
    }

    public class TradeItemComponent : ItemComponent
    {
    }

    public abstract class DefaultItemValueModel
    {
        public abstract int CalculateValue(ItemObject item);

        // The stand-in's rule: 2^tier.
        public float GetEquipmentValueFromTier(float tier)
        {
            return (float)System.Math.Pow(2, tier);
        }
    }

    public class Game
    {
    }

    public interface IGameStarter
    {
        void AddModel(object model);
    }
}

namespace TaleWorlds.MountAndBlade
{
    using TaleWorlds.Core;

    public class MBSubModuleBase
    {
        protected internal virtual void OnGameStart(Game game, IGameStarter starterObject)
        {
        }
    }

    // The game's part: starts a game with a module.
    public class GameStarter : IGameStarter
    {
        public List<object> Models = new List<object>();

        public void AddModel(object model)
        {
            this.Models.Add(model);
        }

        public static GameStarter StartGame(MBSubModuleBase module)
        {
            var starter = new GameStarter();
            module.OnGameStart(new Game(), starter);
            return starter;
        }
    }
}
