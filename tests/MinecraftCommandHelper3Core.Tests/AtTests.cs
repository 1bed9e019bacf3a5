using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;
using MinecraftCommandHelper3Core.Other.Function;
using Xunit;

namespace MinecraftCommandHelper3Core.Tests
{
    [Collection("Config")]
    public class AtTests
    {
        [Fact]
        public void NonDonorGetsPelreNixInPlaceOfSelector()
        {
            Config.AccountName = "PelreNix";
            Assert.StartsWith("PelreNix", FuncAt.At(new At { AtType = EnumAt.p, UseName = false }));
        }
    }
}
