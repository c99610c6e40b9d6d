// Stand-in for the game server's API: the part of the Eco.* namespaces that the mod's files use,
// and the server's part that the example and the tests call (placing an item, dropping items in).
// It is not the server: values are kept as given and no skill scaling is computed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Shared.Localization;

namespace Eco.Shared.Localization
{
    public struct LocString
    {
        private readonly string text;
        public LocString(string text) { this.text = text; }
        public override string ToString() { return text; }
    }

    public static class Localizer
    {
        public static LocString DoStr(string text) { return new LocString(text); }
    }
}

namespace Eco.Shared.Serialization
{
    public class SerializedAttribute : Attribute { }
}

namespace Eco.Gameplay.Items
{
    public class Item
    {
        private static readonly Dictionary<Type, Item> instances = new Dictionary<Type, Item>();

        public virtual LocString DisplayName { get { return Localizer.DoStr(GetType().Name); } }
        public virtual LocString DisplayDescription { get { return Localizer.DoStr(""); } }
        public Type Type { get { return GetType(); } }

        // The one instance of each item type.
        public static T Get<T>() where T : Item, new()
        {
            if (!instances.ContainsKey(typeof(T)))
            {
                instances[typeof(T)] = new T();
            }
            return (T)instances[typeof(T)];
        }

        /// <summary>
        /// Returns the bare display name here, whereas the game's UILink gives the name marked up
        /// as a clickable link to the item.
        /// </summary>
        public LocString UILink() { return DisplayName; }
    }

    public class WorldObjectItem<T> : Item where T : WorldObject, new()
    {
        // The server's part: placing the item in the world makes its object.
        public T Place()
        {
            var obj = new T();
            obj.Place();
            return obj;
        }
    }

    public class ItemStack
    {
        public Item Item { get; set; }
        public int Quantity { get; set; }
    }

    public class Inventory
    {
        private readonly ItemStack[] stacks;
        public Inventory(int slots) { stacks = Enumerable.Range(0, slots).Select(i => new ItemStack()).ToArray(); }
        public IEnumerable<ItemStack> Stacks { get { return stacks; } }

        // The server's part: a player drops items in, onto a stack of the same item or an empty slot.
        public void AddItems(Item item, int quantity)
        {
            var stack = stacks.FirstOrDefault(s => s.Item == item) ?? stacks.FirstOrDefault(s => s.Quantity == 0);
            if (stack == null)
            {
                throw new InvalidOperationException("No room for " + item.DisplayName);
            }
            stack.Item = item;
            stack.Quantity += quantity;
        }

        public void RemoveItems(Type itemType, int quantity, User user)
        {
            var matching = stacks.Where(s => s.Item != null && s.Item.Type == itemType).ToList();
            if (matching.Sum(s => s.Quantity) < quantity)
            {
                throw new InvalidOperationException("Not enough " + itemType.Name);
            }
            foreach (var stack in matching)
            {
                var taken = Math.Min(stack.Quantity, quantity);
                stack.Quantity -= taken;
                quantity -= taken;
            }
        }
    }

    public class CraftingElement
    {
        public Item Item { get; protected set; }
        public float Quantity { get; protected set; }
    }

    public class CraftingElement<T> : CraftingElement where T : Item, new()
    {
        public CraftingElement(float quantity)
        {
            Item = Item.Get<T>();
            Quantity = quantity;
        }

        public CraftingElement(Type skill, float quantity, object strategy) : this(quantity) { }
    }

    public class Recipe
    {
        public LocString DisplayName { get; private set; }
        public CraftingElement[] Products { get; set; }
        public CraftingElement[] Ingredients { get; set; }
        public float CraftMinutes { get; set; }

        public static float CreateCraftTimeValue(Type recipe, LocString link, float minutes, Type skill, params Type[] talents)
        {
            return minutes;
        }

        public void Initialize(LocString displayName, Type recipe) { DisplayName = displayName; }
    }
}

namespace Eco.Gameplay.Skills
{
    public class RequiresSkillAttribute : Attribute
    {
        /// <summary>
        /// The skill and level are dropped in this stub, so nothing limits who may craft, unlike
        /// the game, where the crafter must have that skill at that level.
        /// </summary>
        public RequiresSkillAttribute(Type skill, int level) { }
    }
}

namespace Eco.Gameplay.Objects
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponentAttribute : Attribute
    {
        public RequireComponentAttribute(Type component) { Component = component; }
        public Type Component { get; private set; }
    }

    public class WorldObject
    {
        private readonly Dictionary<Type, object> components = new Dictionary<Type, object>();

        public virtual LocString DisplayName { get { return Localizer.DoStr(GetType().Name); } }
        protected virtual void Initialize() { }
        public virtual void Tick() { }
        public T GetComponent<T>() { return (T)components[typeof(T)]; }

        // The server's part: one of each required component, then Initialize.
        internal void Place()
        {
            foreach (var required in GetType().GetCustomAttributes<RequireComponentAttribute>())
            {
                components[required.Component] = Activator.CreateInstance(required.Component);
            }
            Initialize();
        }
    }
}

namespace Eco.Gameplay.Components
{
    public class AttachmentComponent { }
    public class LinkComponent { }

    public class MinimapComponent
    {
        public string Category { get; private set; }
        public void Initialize(string category) { Category = category; }
    }

    // Keeps the recipes that each crafting table offers.
    public class CraftingComponent
    {
        private static readonly Dictionary<Type, List<Recipe>> recipes = new Dictionary<Type, List<Recipe>>();

        public static void AddRecipe(Type table, Recipe recipe)
        {
            if (!recipes.ContainsKey(table))
            {
                recipes[table] = new List<Recipe>();
            }
            recipes[table].Add(recipe);
        }

        public static IEnumerable<Recipe> RecipesOf(Type table)
        {
            return recipes.ContainsKey(table) ? recipes[table] : new List<Recipe>();
        }
    }
}

namespace Eco.Gameplay.Components.Auth
{
    public class PropertyAuthComponent { }
}

namespace Eco.Gameplay.Components.Storage
{
    public class PublicStorageComponent
    {
        public Inventory Inventory { get; private set; }
        public void Initialize(int slots) { Inventory = new Inventory(slots); }
    }
}

namespace Eco.Gameplay.Players
{
    public class User { }
}

namespace Eco.Mods.TechTree
{
    public class IronIngotItem : Item
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Iron Ingot"); } }
    }

    public class SmithSkill
    {
        public static readonly object MultiplicativeStrategy = new object();
    }

    public class SmeltingFocusedSpeedTalent { }
    public class AnvilObject : WorldObject { }
}

// Namespaces that the mod imports and uses nothing from.
namespace Eco.Core.Controller { }
namespace Eco.Core.Items { }
namespace Eco.Gameplay.Blocks { }
namespace Eco.Gameplay.DynamicValues { }
namespace Eco.Gameplay.Economy { }
namespace Eco.Gameplay.Economy.Transfer { }
namespace Eco.Gameplay.Housing { }
namespace Eco.Gameplay.Minimap { }
namespace Eco.Gameplay.Modules { }
namespace Eco.Gameplay.Pipes.Gases { }
namespace Eco.Gameplay.Pipes.LiquidComponents { }
namespace Eco.Gameplay.Plants { }
namespace Eco.Gameplay.Property { }
namespace Eco.Gameplay.Systems.NewTooltip { }
namespace Eco.Gameplay.Systems.NewTooltip.TooltipLibraryFiles { }
namespace Eco.Gameplay.Systems.TextLinks { }
namespace Eco.Gameplay.Systems.Tooltip { }
namespace Eco.Shared { }
namespace Eco.Shared.IoC { }
namespace Eco.Shared.Math { }
namespace Eco.Shared.Services { }
namespace Eco.Shared.Utils { }
namespace Eco.Shared.View { }
namespace Eco.Simulation.Types { }
namespace Eco.World { }
namespace Eco.World.Blocks { }
