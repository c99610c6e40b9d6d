/*
 * Defines the inventory item for the trash can, whose generic base ties it to JDTrashCanObject as
 * the thing it places in the world. The item holds no data or behaviour of its own beyond its
 * display text.
 */
using Eco.Gameplay.Blocks;
using Eco.Gameplay.Components;
using Eco.Gameplay.Economy;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Items;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Property;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.NewTooltip;
using Eco.Gameplay.Systems.NewTooltip.TooltipLibraryFiles;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Shared;
using Eco.Shared.Math;
using Eco.Shared.Serialization;
using Eco.Shared.Utils;

using Eco.Shared.View;
using Eco.Shared.IoC;
using Eco.Gameplay.Players;
using Eco.Gameplay.Components.Auth;
using Eco.World.Blocks;
using Eco.World;
using Eco.Simulation.Types;
using Eco.Gameplay.Components.Storage;
using Eco.Gameplay.Economy.Transfer;
using Eco.Gameplay.Plants;
using Eco.Shared.Localization;
using Eco.Mods.TechTree;

namespace Eco.Mods.Galbera.JdTrashCan

{
    [Serialized]
    public class JDTrashCanItem : WorldObjectItem<JDTrashCanObject>
    {
        /// <summary>
        /// The same "TrashCan" string is used by the placed object and the recipe, so a rename has
        /// to change all three to stay consistent.
        /// </summary>
        public override LocString DisplayName { get { return Localizer.DoStr("TrashCan"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("a Simple TrashCan for Admins to Delete All items or blocks"); } }
        

    }
}
