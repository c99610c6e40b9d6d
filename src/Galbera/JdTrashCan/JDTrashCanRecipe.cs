/*
 * Defines how the trash can is crafted: one JDTrashCanItem from iron ingots at an anvil, gated by
 * Smith skill level 1. The constructor fills in products, ingredients and craft time, then names
 * the recipe and registers it with the anvil.
 */
using Eco.Gameplay.Components;
using Eco.Gameplay.Economy;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Mods.TechTree;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Shared.Localization;
using Eco.Shared.Serialization;

namespace Eco.Mods.Galbera.JdTrashCan
{
    [RequiresSkill(typeof(SmithSkill), 1)]
    public class JDTrashCanRecipe : Recipe
    {
        public JDTrashCanRecipe()
        {
            Products = new CraftingElement[]
            {
                new CraftingElement<JDTrashCanItem>(1),
            };
            // Five iron ingots, with the amount scaled by SmithSkill's multiplicative strategy.
            Ingredients = new CraftingElement[]
            {
                new CraftingElement<IronIngotItem>(typeof(SmithSkill), 5, SmithSkill.MultiplicativeStrategy),
            };
            // Base craft time of 100, adjusted by SmithSkill and the SmeltingFocusedSpeedTalent.
            CraftMinutes = CreateCraftTimeValue(typeof(JDTrashCanRecipe), Item.Get<JDTrashCanItem>().UILink(), 100, typeof(SmithSkill),typeof(SmeltingFocusedSpeedTalent));
            this.Initialize(Localizer.DoStr("TrashCan"), typeof(JDTrashCanRecipe));
            CraftingComponent.AddRecipe(typeof(AnvilObject), this);
        }
    }
}
