/*
 * Runs ApiConfig calls against the in-process VendorServer that Stub starts. The first test walks
 * the sign-in chain, passing each result's cookie into the next call. The second checks the
 * per-ERP catalogue and storage calls and the client credential check. The third checks that a
 * closed port gives a failed result.
 */
using ERPToolsXp;
using ERPToolsXp.Entity;
using System;
using System.Collections.Generic;
using Xunit;

namespace ERPToolsESF.Tests
{
    public class ApiTests
    {
        /// <summary>
        /// Builds a dictionary from alternating keys and values: Fields("erpId", 2, "account",
        /// "shop") gives {erpId: 2, account: "shop"}. Keys must be strings, and an odd count throws
        /// on the missing value.
        /// </summary>
        static Dictionary<string, Object> Fields(params object[] pairs)
        {
            Dictionary<string, Object> fields = new Dictionary<string, Object>();
            for (int i = 0; i < pairs.Length; i += 2) fields[(string)pairs[i]] = pairs[i + 1];
            return fields;
        }

        [Fact]
        public void SignInChainGivesCustomerAndToken()
        {
            Stub.Init();
            // An empty mobile must fail; the second call makes the server record a six-digit code
            // for that number.
            Assert.False(ApiConfig<Object>.sendCode(Fields("mobile", "")).success);
            Assert.True(ApiConfig<Object>.sendCode(Fields("mobile", "13800000001")).success);
            Assert.False(ApiConfig<Object>.authorizeForErp(Fields("mobile", "13800000001", "code", "wrong")).success);
            // The code is read from VendorServer.Program.Codes, which holds the code last sent per
            // mobile. A wrong code leaves it in place, and a correct one removes it.
            CResult<Object> signIn = ApiConfig<Object>.authorizeForErp(Fields("mobile", "13800000001", "code", VendorServer.Program.Codes["13800000001"]));
            Assert.True(signIn.success, signIn.errorMsg);

            // Without the sign-in cookie there is no session; with it the session step succeeds,
            // and its own cookie feeds the calls after it.
            Assert.False(ApiConfig<Object>.authorizeSession(Fields(), null).success);
            CResult<Object> session = ApiConfig<Object>.authorizeSession(Fields(), signIn.cookie);
            Assert.True(session.success, session.errorMsg);

            CResult<Dictionary<string, Object>> customer = ApiConfig<Dictionary<string, Object>>.getCustomerInfo(session.cookie);
            Assert.Equal("13800000001", customer.data["mobile"]);
            Assert.False(ApiConfig<String>.getToken(null).success);
            // The server issues tokens as a Guid in "N" format, 32 hex digits without hyphens, so
            // a length of 32 shows a token came back.
            Assert.Equal(32, ApiConfig<String>.getToken(session.cookie).data.Length);
        }

        [Fact]
        public void PontusCallsStoreWhatIsPostedPerErp()
        {
            Stub.Init();
            List<Dictionary<string, Object>> erps = ApiConfig<List<Dictionary<string, Object>>>.getErpList(Fields("name", "财务")).data;
            // Of the three catalogue entries only 财务ERP has 财务 in its name, so exactly one entry,
            // erpId "2", is returned.
            Assert.Equal("2", Assert.Single(erps)["erpId"]);
            Assert.Equal("syncBills()", ApiConfig<String>.getScript(Fields("erpId", 2)).data);

            Assert.True(ApiConfig<Object>.saveAuthorize(Fields("erpId", 2, "account", "shop")).success);
            ApiConfig<Object>.saveSchema(Fields("erpId", 2, "schema", "goods"));
            ApiConfig<Object>.authorizeUpdateStatus(Fields("erpId", 2, "status", 1));
            ApiConfig<Object>.saveSynchCycle(Fields("erpId", 2, "cycle", 30));
            Dictionary<string, Object> step = ApiConfig<Dictionary<string, Object>>.authorizeGetStep(Fields("erpId", 2)).data;
            // The four saves merge into one stored object for erpId 2, so getStep returns all four
            // fields. Numbers come back as Int64 because Json.NET reads integers into Object as
            // long.
            Assert.Equal(new Object[] { "shop", "goods", 1L, 30L }, new[] { step["account"], step["schema"], step["status"], step["cycle"] });
            // Nothing was saved for erpId 3, so the lookup fails.
            Assert.False(ApiConfig<Object>.authorizeGetStep(Fields("erpId", 3)).success);

            ApiConfig<int>.goodsLocalSync(Fields("erpId", 2, "goodsList", new[] { "a", "b" }));
            // Goods accumulate per erpId across calls: 2 items and then 1 gives a count of 3.
            Assert.Equal(3, ApiConfig<int>.goodsLocalSync(Fields("erpId", 2, "goodsList", new[] { "c" })).data);

            // An empty client secret makes the pontus paths refuse the request, so even the list
            // call fails.
            ServerConfig.config.client_secret_id = "";
            Assert.False(ApiConfig<Object>.getErpList(Fields("name", "")).success);
        }

        [Fact]
        public void ClosedPortAnswersFailure()
        {
            Stub.Init();
            // FreePort returns a port whose listener is already stopped, so the connection is
            // refused; the call must then give a failed result with a message rather than throw.
            ServerConfig.config.leagueHost = "http://127.0.0.1:" + Stub.FreePort();
            CResult<Object> result = ApiConfig<Object>.getCustomerInfo(null);
            Assert.False(result.success);
            Assert.NotEmpty(result.errorMsg);
        }
    }
}
