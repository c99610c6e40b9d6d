/*
 * Makes a placeable trash can that deletes whatever players put into it. The object takes one
 * block and has one storage slot that anyone may use, and every Tick it removes the full quantity
 * of each non-empty stack in that storage. The item is the carried form of the object. The recipe
 * crafts it at an anvil from iron ingots and needs Metalworking.
 */
using System.Collections.Generic;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Shared.Localization;
using Eco.Shared.Math;
using Eco.Shared.Serialization;

namespace Eco.Mods.TechTree
{

    /// <summary>
    /// Initialize and Tick get these components with GetComponent, so this list and those calls
    /// must match.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(AttachmentComponent))]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(MinimapComponent))]
    [RequireComponent(typeof(LinkComponent))]
    [RequireComponent(typeof(PublicStorageComponent))]
    public class JDTrashCanObject : WorldObject
    {
        public override string FriendlyName
        {
            get { return "TrashCan"; }
        }

        protected override void Initialize()
        {
            GetComponent<MinimapComponent>().Initialize("Storage");
            // Everyone access lets any player drop items in, not just the owner.
            GetComponent<PropertyAuthComponent>().Initialize(AuthModeType.Everyone);
            // The only offset is zero, so the object takes exactly the block it is placed on.
            AddOccupancy<JDTrashCanObject>(new List<BlockOccupancy>(new[]
            {
                new BlockOccupancy(new Vector3i(0,0,0)),
            }));
            var storage = GetComponent<PublicStorageComponent>();
            // One slot means at most one stack waits for the next Tick.
            storage.Initialize(1);
        }
        public override void Destroy()
        {
            base.Destroy();
        }
        /// <summary>
        /// Each call empties the storage, so deposited items last until the next tick at most. For
        /// example, a stack of 20 ingots becomes RemoveItems(ingot type, 20, null).
        /// </summary>
        public override void Tick()
        {
            var storage = GetComponent<PublicStorageComponent>().Inventory;
            foreach (var stack in storage.Stacks)
            {
                // Empty stacks are skipped because there is nothing to remove.
                if (stack.Quantity > 0)
                {
                    storage.RemoveItems(stack.Item.Type, stack.Quantity, null);
                }
            }
        }
    }

    [Serialized]
    public class JDTrashCanItem : WorldObjectItem<JDTrashCanObject>
    {
        public override string FriendlyName
        {
            get { return "TrashCan"; }
        }
        public override string Description
        {
            get { return "a simple TrashCan to delete items made by (TELVOVIO-Mods)"; }
        }
    }


    [RequiresSkill(typeof(MetalworkingSkill), 1)]
    public class JDTrashCanRecipe : Recipe
    {
        public JDTrashCanRecipe()
        {
            this.Products = new CraftingElement[]
            {
                new CraftingElement<JDTrashCanItem>(1f),
            };
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<IronIngotItem>(typeof (MetalworkingEfficiencySkill), 5, MetalworkingEfficiencySkill.MultiplicativeStrategy),
            };
            // A base of 10 craft minutes, scaled by Metalworking speed, is registered as a shown
            // skill benefit before it is assigned.
            SkillModifiedValue craftMinutes = new SkillModifiedValue(10f, MetalworkingSpeedSkill.MultiplicativeStrategy, typeof(MetalworkingSpeedSkill), Localizer.Do("craft time"));
            SkillModifiedValueManager.AddBenefitForObject(typeof(JDTrashCanRecipe), Item.Get<JDTrashCanItem>().UILink(), craftMinutes);
            SkillModifiedValueManager.AddSkillBenefit(Item.Get<JDTrashCanItem>().UILink(), craftMinutes);
            this.CraftMinutes = craftMinutes;
            this.Initialize("TrashCan", typeof(JDTrashCanRecipe));
            // Registers the recipe at the anvil, where it can be crafted.
            CraftingComponent.AddRecipe(typeof(AnvilObject), this);
        }
    }
}
