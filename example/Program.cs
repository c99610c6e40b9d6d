/*
 * Runs the mod outside the game: it prints the trash can recipe and the anvil's recipe list,
 * places one trash can, then for each drop adds iron ingots to the can's inventory and prints the
 * total held just before and just after one Tick.
 */
using System;
using System.Linq;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Storage;
using Eco.Gameplay.Items;
using Eco.Mods.Galbera.JdTrashCan;
using Eco.Mods.TechTree;

namespace Example
{
    /// <summary>
    /// Does the game server's part: makes the recipe, places the trash can and ticks it after
    /// each drop of N iron ingots, one per argument (one drop of 10 without arguments).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var recipe = new JDTrashCanRecipe();
            Console.WriteLine("Recipe: " + recipe.DisplayName);
            foreach (var ingredient in recipe.Ingredients)
            {
                Console.WriteLine("  needs " + ingredient.Quantity + " " + ingredient.Item.DisplayName);
            }
            foreach (var product in recipe.Products)
            {
                Console.WriteLine("  makes " + product.Quantity + " " + product.Item.DisplayName);
            }
            Console.WriteLine("  craft time " + recipe.CraftMinutes);
            Console.WriteLine("Anvil offers: " + string.Join(", ", CraftingComponent.RecipesOf(typeof(AnvilObject)).Select(r => r.DisplayName)));

            var item = Item.Get<JDTrashCanItem>();
            Console.WriteLine("Item: " + item.DisplayName + ": " + item.DisplayDescription);
            var trashCan = item.Place();
            // GetComponent indexes a dictionary, so it throws KeyNotFoundException if the placed
            // object has no PublicStorageComponent.
            var inventory = trashCan.GetComponent<PublicStorageComponent>().Inventory;
            // A non-numeric argument makes int.Parse throw; with no arguments there is a single
            // drop of "10".
            foreach (var drop in args.Length > 0 ? args : new[] { "10" })
            {
                inventory.AddItems(Item.Get<IronIngotItem>(), int.Parse(drop));
                // Measured after the drop, so it includes the new ingots plus anything an earlier
                // tick left in the can.
                var before = inventory.Stacks.Sum(s => s.Quantity);
                trashCan.Tick();
                Console.WriteLine("Dropped " + drop + " iron ingots: " + before + " before the tick, " + inventory.Stacks.Sum(s => s.Quantity) + " after");
            }
        }
    }
}
