using System;
using System.Collections.Generic;
using BrowserParameters;
using Melraria.Persistant;
using Newtonsoft.Json;
using Xunit;

namespace WebCompanionInstaller.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void StorageSetIsReadBackByANewStorageAndAMissingNameThrows()
        {
            var name = "test_" + Guid.NewGuid().ToString("N");
            new Storage<string>().Set(name, "value");

            var reread = new Storage<string>();

            Assert.Equal("value", reread.Get(name));
            Assert.Throws<KeyNotFoundException>(() => reread.Get(name + "_missing"));
        }

        [Fact]
        public void PartnerInfoIsFilledByDeclaredKeysAndAbsentKeysStayNull()
        {
            var info = JsonConvert.DeserializeObject<ServicePartnerInfo>(
                "{\"target\":\"webbar\",\"ptag\":\"P1\",\"clidhp\":7,\"default\":true}");

            Assert.Equal(ServicePartnerInfo.PartnerTargetWebbar, info.Target);
            Assert.Equal("P1", info.Ptag);
            Assert.Equal(7, info.Clidhp);
            Assert.True(info.Default);
            Assert.Null(info.Campaign);
            Assert.Null(info.Clidds);
        }
    }
}
