/*
 * Prints a price for each command-line spec, read as Component:ItemType:Tier:Appearance and valued
 * by the model that the module registers when a game starts.
 */
using System;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

namespace MakeEverythingCheaper.Example
{
    // The game's part: starts a game with the module and prices each Component:ItemType:Tier:Appearance.
    public static class Program
    {
        /// <summary>
        /// Takes the first registered model; if there is none, or it is not a
        /// DefaultItemValueModel, the static initializer throws and no member of Program can be
        /// used.
        /// </summary>
        private static readonly DefaultItemValueModel Model = (DefaultItemValueModel)GameStarter.StartGame(new SubModule()).Models[0];

        public static void Main(string[] args)
        {
            foreach (var arg in args)
            {
                Console.WriteLine(arg + " " + Price(arg));
            }
        }

        public static int Price(string item)
        {
            var part = item.Split(':');
            // An empty component part gives a null component; otherwise "Armor", for example,
            // loads TaleWorlds.Core.ArmorComponent. A spec with fewer than four parts throws.
            return Model.CalculateValue(new ItemObject
            {
                ItemComponent = part[0] == "" ? null : (ItemComponent)Activator.CreateInstance(Type.GetType("TaleWorlds.Core." + part[0] + "Component, TaleWorlds")),
                ItemType = Enum.Parse<ItemObject.ItemTypeEnum>(part[1]),
                Tierf = float.Parse(part[2]),
                Appearance = float.Parse(part[3])
            });
        }
    }
}
