/*
 * Tests for settings, the update check and favourite files, each run with a fresh temporary folder
 * as the current directory so relative paths resolve inside it and vanish afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Util;
using Xunit;

namespace MinecraftCommandHelper3Core.Tests
{
    /// <summary>
    /// Settings, the update check and the favourites files, each in a temporary program folder.
    /// </summary>
    [Collection("Config")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Saved so Dispose can restore it; the current directory is shared by the whole process,
        /// which is why the class joins the "Config" collection that xUnit runs serially.
        /// </summary>
        private readonly string _oldDir = Directory.GetCurrentDirectory();
        /// <summary>
        /// xUnit constructs the class once per test, so each test gets its own new folder.
        /// </summary>
        private readonly string _dir = Directory.CreateTempSubdirectory("mcch3").FullName;

        public SettingsTests()
        {
            Directory.SetCurrentDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_oldDir);
            // The directory is restored before deletion because the folder stays the current
            // directory until then.
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void InitConfigWritesDefaultsAndSetSettingIsReadBack()
        {
            // On an empty folder the defaults are expected to be written and read back as the
            // strings "True" and "False".
            Config.InitConfig();
            Assert.Equal("True", Config.GetSetting("[Personalize]", "ShowResultBox"));
            Assert.Equal("False", Config.GetSetting("[Personalize]", "UseName"));
            Assert.True(Directory.Exists(Config.FavoriteItemPathDir));

            Config.SetSetting(new Dictionary<string, string> { { "Account", "Steve" }, { "ShowResultBox", "False" } });
            // Running InitConfig again checks that values already set are kept, not reset to
            // defaults.
            Config.InitConfig();
            Assert.Equal("Steve", Config.GetSetting("[Personalize]", "Account"));
            Assert.Equal("False", Config.GetSetting("[Personalize]", "ShowResultBox"));

            // The file is overwritten with a single key, so SetSetting has to add Account where it
            // is absent.
            File.WriteAllLines(Config.SettingsPath, new[] { "[Personalize]", "ShowResultBox=True" });
            Config.SetSetting(new Dictionary<string, string> { { "Account", "Alex" } });
            Assert.Equal("Alex", Config.GetSetting("[Personalize]", "Account"));
        }

        [Fact]
        public async Task AccountFileIsCreatedOnceAndNotUpdatedWithoutServer()
        {
            // The first call is expected to report false and the second true, once the file
            // exists; UpdateAccountFile returns false with no server.
            Assert.False(await Update.CheckAccountFile());
            Assert.True(await Update.CheckAccountFile());
            Assert.False(await Update.UpdateAccountFile());
        }

        [Fact]
        public void FavouriteFileKeepsTheObjectType()
        {
            string path = Path.Combine(_dir, "sword.item");
            // A nested List<Enchantment> makes the binder check a list of library types as well as
            // Item itself.
            StreamHelper.SerializeObj(path, new Item { Ench = new List<Enchantment> { new Enchantment { Id = EnumEnchantment.sharpness, Lvl = 2 } } });
            object read = StreamHelper.DeserializeObj(path);
            Assert.Equal(typeof(Item), read.GetType());
            Assert.Equal(EnumEnchantment.sharpness, ((Item)read).Ench[0].Id);

            string foreign = Path.Combine(_dir, "dictionary.item");
            // The Dictionary type name resolves, but it lies outside the allowed set, so reading
            // must throw.
            File.WriteAllText(foreign, "{\"$type\":\"System.Collections.Generic.Dictionary`2[[System.String, System.Private.CoreLib],[System.String, System.Private.CoreLib]], System.Private.CoreLib\",\"id\":\"diamond_sword\"}");
            Assert.Throws<Newtonsoft.Json.JsonSerializationException>(() => StreamHelper.DeserializeObj(foreign));
        }

        [Fact]
        public async Task UpdateCheck()
        {
            Config.InitConfig();
            // Port 0 lets the system pick a free port; stopping the probe leaves nothing
            // listening, so the first check expects "-1".
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Config.SetSetting(new Dictionary<string, string> { { "UpdateUrl", $"http://127.0.0.1:{port}/version" } });
            Assert.Equal(new[] { "-1" }, await Update.CheckForUpdateAsync("3.2.1.0"));

            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            _ = Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = await listener.GetContextAsync();
                    byte[] body = Encoding.UTF8.GetBytes("3.3.0.0\r\nNew windows");
                    await context.Response.OutputStream.WriteAsync(body);
                    context.Response.Close();
                }
            });
            Assert.Equal(new[] { "1", "3.3.0.0", "New windows" }, await Update.CheckForUpdateAsync("3.2.1.0"));
            Assert.Equal(new[] { "0" }, await Update.CheckForUpdateAsync("3.3.0.0"));
            Assert.Equal(new[] { "2" }, await Update.CheckForUpdateAsync("3.4.0.0"));

            // With PassVersion equal to the served version, the result becomes "3" and that
            // version.
            Config.SetSetting(new Dictionary<string, string> { { "PassVersion", "3.3.0.0" } });
            Assert.Equal(new[] { "3", "3.3.0.0" }, await Update.CheckForUpdateAsync("3.2.1.0"));

            // Turning CheckingUpdate off expects null instead of any result code.
            Config.SetSetting(new Dictionary<string, string> { { "CheckingUpdate", "False" } });
            Assert.Null(await Update.CheckForUpdateAsync("3.2.1.0"));
        }
    }
}
