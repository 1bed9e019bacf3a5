using System.Collections.Generic;
using System.Linq;

using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncEnchantment
    {
        public static string Enchantment(IEnumerable<MinecraftCommandHelper3Core.Base.Enchantment> enchantments)
        {
            return $"Enchantments:[{string.Join(",", GetEnchantment(enchantments))}]";
        }

        public static string StoredEnchantment(IEnumerable<MinecraftCommandHelper3Core.Base.Enchantment> enchantments)
        {
            return $"StoredEnchantments:[{string.Join(",", GetEnchantment(enchantments))}]";
        }

        private static IEnumerable<string> GetEnchantment(IEnumerable<MinecraftCommandHelper3Core.Base.Enchantment> enchantments)
        {
            return enchantments.Select(t => $"{{id:\"{t.Id}\",lvl:{t.Lvl}s}}").ToList();
        }
    }
}
