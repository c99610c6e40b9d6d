/*
 * Checks the mod through the stub server: the recipe, what placing the item builds, and that Tick
 * clears a filled can. Item instances and the anvil's recipe list are static, so they carry over
 * between tests.
 */
using System.Linq;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Storage;
using Eco.Gameplay.Items;
using Eco.Mods.Galbera.JdTrashCan;
using Eco.Mods.TechTree;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One test a job, with the mod's classes joined as the example joins them.
    /// </summary>
    public class JDTrashCanTests
    {
        [Fact]
        public void CraftTakesFiveIronIngotsForOneTrashCanAtTheAnvil()
        {
            var recipe = new JDTrashCanRecipe();
            Assert.Equal("TrashCan", recipe.DisplayName.ToString());
            Assert.IsType<IronIngotItem>(recipe.Ingredients.Single().Item);
            Assert.Equal(5, recipe.Ingredients.Single().Quantity);
            Assert.IsType<JDTrashCanItem>(recipe.Products.Single().Item);
            Assert.Equal(1, recipe.Products.Single().Quantity);
            Assert.Equal(100, recipe.CraftMinutes);
            // Recipe does not override Equals, so this passes only if this very recipe object was
            // added to the anvil's list.
            Assert.Contains(recipe, CraftingComponent.RecipesOf(typeof(AnvilObject)));
        }

        [Fact]
        public void PlaceMakesAStorageTrashCanOfOneSlot()
        {
            // Place builds a fresh object on each call, so each test gets its own can even though
            // the item is shared.
            var trashCan = Item.Get<JDTrashCanItem>().Place();
            Assert.IsType<JDTrashCanObject>(trashCan);
            Assert.Equal("Storage", trashCan.GetComponent<MinimapComponent>().Category);
            Assert.Single(trashCan.GetComponent<PublicStorageComponent>().Inventory.Stacks);
        }

        [Fact]
        public void TickEmptiesAFilledCanAndPassesAnEmptyOne()
        {
            var trashCan = Item.Get<JDTrashCanItem>().Place();
            var inventory = trashCan.GetComponent<PublicStorageComponent>().Inventory;
            // Ticking while empty first makes sure a pass over no items does not throw.
            trashCan.Tick();
            inventory.AddItems(Item.Get<IronIngotItem>(), 7);
            trashCan.Tick();
            Assert.Equal(0, inventory.Stacks.Sum(s => s.Quantity));
        }
    }
}
