/*
 * Runs a placed storage object that destroys whatever is put in it. The RequireComponent
 * attributes attach the needed components, so Initialize can fetch them with GetComponent.
 * Initialize sets a minimap label and a public inventory with a single slot. Tick then empties
 * that inventory each time it runs, so an item lasts only until the next tick.
 */
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Economy;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Pipes.Gases;
using Eco.Gameplay.Pipes.LiquidComponents;
using Eco.Gameplay.Property;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Blocks;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Gameplay.Components.Storage;
using System.ComponentModel;
using Eco.Core.Items;
using Eco.Mods.TechTree;
using Eco.Shared.Utils;
using Eco.Core.Controller;
using Eco.Shared.Math;
using Eco.Shared.Localization;
using Eco.Shared.Serialization;
using Eco.Shared.Services;
using Eco.Shared.View;
using Eco.World;
using Eco.World.Blocks;
using System;

namespace Eco.Mods.Galbera.JdTrashCan
{
    [Serialized]
    [RequireComponent(typeof(AttachmentComponent))]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(MinimapComponent))]
    [RequireComponent(typeof(LinkComponent))]
    [RequireComponent(typeof(PublicStorageComponent))]


    public class JDTrashCanObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("TrashCan"); } }
        protected override void Initialize()
        {
            //Custom Label used for minimap filtering.
            this.GetComponent<MinimapComponent>().Initialize("Storage");

            var publicStorageComponent = this.GetComponent<PublicStorageComponent>();
            // With one slot, at most one stack waits for deletion at a time.
            publicStorageComponent.Initialize(1);
        }
        public override void Tick()
        {
            var inventory = this.GetComponent<PublicStorageComponent>().Inventory;
            foreach (var stack in inventory.Stacks)
            {
                // Empty stacks are skipped, so an empty can does no removal work.
                if (stack.Quantity > 0)
                {
                    // Removes the stack's full quantity of its item type in one call, so 30 logs
                    // in the slot all go at once rather than one per tick.
                    inventory.RemoveItems(stack.Item.Type, stack.Quantity, null);
                }
            }
        }
    }

}
