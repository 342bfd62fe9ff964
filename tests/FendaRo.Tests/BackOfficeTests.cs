/*
 * Exercises PosRemoteServices against a fresh BackOffice.exe for each test. The tests cover login,
 * the full pull into the local tables, the watermarks that make a second pull bring nothing,
 * pushes (a deposit and a sold-out row) that the next pull picks up, and frmLogin's online and
 * offline logins. xUnit makes a new instance per test, so the constructor and Dispose clear the
 * rows of stores 1000-1002 around every test. The expected counts, such as 10 dishes or 6 desks,
 * come from the server's copied data files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using FendaRo.App;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Model.UI;
using FendaRo.Repository;
using FendaRo.Services;
using SqlSugar;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>
    /// PosRemoteServices against the back-office stand-in (BackOfficeServer), started for each test.
    /// Only rows of the stand-in's stores (1000-1002) are deleted, before and after each test.
    /// </summary>
    public class BackOfficeTests : IDisposable
    {
        /// <summary>
        /// The admin login's store. Its corp is 1000, whose shared dish and spec rows are counted
        /// alongside it.
        /// </summary>
        private const int StoreId = 1001;
        private readonly Database db = new Database();
        private readonly BackOfficeServer server;
        private readonly string url;

        public BackOfficeTests()
        {
            BackOfficeServer.Clear();
            server = new BackOfficeServer();
            url = server.Url;
        }

        public void Dispose()
        {
            server.Dispose();
            BackOfficeServer.Clear();
            db.Dispose();
        }

        private sysuser Login(PosRemoteServices remote, out LoginData data)
        {
            data = null;
            // GetJwtToken fills data through ref; the user comes back null on failure, which the
            // next line rejects.
            var user = remote.GetJwtToken("admin", "123456", ref data);
            Assert.NotNull(user);
            return user;
        }

        /// <summary>Logs in and pulls everything once, as a fresh POS would; returns the stored exchange row.</summary>
        private weldetoexchange PullAll(PosRemoteServices remote, sysuser user, weldetostore store)
        {
            // Exchange reads this row by StoreId and would fail if it were missing, so it is
            // created empty on first use.
            if (new Repository<weldetoexchange>().GetFirst(e => e.storeId == StoreId) == null)
                new Repository<weldetoexchange>().Insert(new weldetoexchange { storeId = StoreId });
            if (new Repository<weldetosystemsetup>().GetFirst(s => s.id > 0) == null)   // GetScreen writes into the first setup row
                new Repository<weldetosystemsetup>().Insert(new weldetosystemsetup { id = 1, storeId = StoreId });
            var exchange = Exchange();
            remote.GetRemoteDataAll(store, user, exchange);
            Assert.True(exchange.status, "a pull failed");
            // Read again, so the caller gets the watermarks as the pull stored them, with the POS
            // stamps zeroed once more.
            return Exchange();
        }

        /// <summary>The stored exchange row with zero POS stamps, so that no pull is skipped by the stamps.</summary>
        private static weldetoexchange Exchange()
        {
            var exchange = new weldetoexchangeServices().GetById(StoreId);
            exchange.timeStampPos = new PosExchangeModel();
            exchange.timeStampRmo = new PosExchangeModel();
            return exchange;
        }

        [Fact]
        public void LoginGivesTheStoresUserWithToken()
        {
            var user = Login(new PosRemoteServices(url), out var data);

            Assert.Equal("admin", user.userName);
            Assert.Equal(StoreId, user.storeId);
            Assert.Equal(1000, user.corpId);
            Assert.False(string.IsNullOrEmpty(user.ccessToken));
            Assert.Equal(data.token.token, user.ccessToken);
            // The password is kept encrypted with Security.Encrypt, the form the offline login in
            // the last test depends on.
            Assert.Equal(Security.Encrypt("123456"), user.passWord);
            Assert.Equal("味道江南·西湖店", data.store.storeName);
            // The server reports its own listening port, which was taken from the random Url, as
            // the store's channel.
            Assert.Equal(new Uri(url).Port, data.store.channel);
            Assert.Equal(2, data.market.Count);
        }

        [Fact]
        public void WrongPasswordFailsWithTheServersMessage()
        {
            LoginData data = null;
            var user = new PosRemoteServices(url).GetJwtToken("admin", "654321", ref data);

            // On failure the user is null, and the server's non-zero code and message are left in
            // data.
            Assert.Null(user);
            Assert.NotEqual(0, data.code);
            Assert.Equal("用户名或密码错误", data.msg);
        }

        [Fact]
        public void PullFillsTheLocalTablesAndMovesTheWatermarks()
        {
            var remote = new PosRemoteServices(url);
            var user = Login(remote, out var data);

            var exchange = PullAll(remote, user, data.store);

            // Dishes belong to either the store or its corp, so both ids are counted: 10 rows
            // across the two.
            var foods = new Repository<weldetofood>().GetList(f => f.storeId == 1000 || f.storeId == 1001);
            Assert.Equal(10, foods.Count);
            Assert.Contains(foods, f => f.name == "西湖醋鱼" && f.foodSpecId == 1001);
            Assert.Equal(11, new Repository<weldetofoodspec>().GetList(s => s.storeId == 1000 || s.storeId == 1001).Count);
            Assert.Equal(6, new Repository<weldetofooddesk>().GetList(d => d.storeId == StoreId && d.id > 0).Count);
            Assert.Equal(3, new Repository<sysuser>().GetList(u => u.storeId == StoreId).Count);
            Assert.Equal(3, new Repository<weldetouser>().GetList(u => u.storeId == StoreId).Count);
            // Staff rows come with the password as the POS keeps it, for its offline login.
            Assert.Equal(Security.Encrypt("888888"), new Repository<sysuser>().GetFirst(u => u.userName == "shouyin01").passWord);
            // Watermarks after the pull: the highest dish id, the latest dish modifyTime and the
            // last desk id. Later pulls ask only for rows past them.
            Assert.Equal(110, exchange.foodId);
            Assert.Equal(foods.Max(f => f.modifyTime), exchange.foodTime);
            Assert.Equal(6, exchange.foodDeskId);

            // With the moved watermarks a second pull brings nothing new.
            string msg = "";
            // Each getter returns how many rows it stored. The last three get a freshly read row
            // with zero stamps, so their 0 comes from the watermarks and not from a stamp.
            Assert.Equal(0, remote.GetFoodCategory(data.store, user, exchange));
            Assert.Equal(0, remote.GetFoodList(data.store, user, exchange, ref msg));
            Assert.Equal(0, remote.GetFoodSpec(data.store, user, exchange));
            Assert.Equal(0, remote.GetDeskList(data.store, user, exchange));
            Assert.Equal(0, remote.GetUserList(data.store, user, exchange));
            Assert.Equal(0, remote.GetSysUser(data.store, user, Exchange()));
            Assert.Equal(0, remote.GetUserIntegralRules(data.store, user, Exchange()));
            Assert.Equal(0, remote.GetScreen(data.store, user, Exchange()));
            // The dish count is unchanged, so the second pull added no duplicates.
            Assert.Equal(10, new Repository<weldetofood>().GetList(f => f.storeId == 1000 || f.storeId == 1001).Count);
        }

        [Fact]
        public void PushesAreSeenByTheNextPull()
        {
            var remote = new PosRemoteServices(url);
            var user = Login(remote, out var data);
            var exchange = PullAll(remote, user, data.store);

            var balance = new weldetouserbalance { userId = 2, type = 0, storeId = StoreId, corpId = 1000, money = 100, giftAmount = 10, paymentId = 1, createTime = DateTime.Now, orderId = "1" };
            string msg = "";
            // The server fills balance and giftBalance through ref; 220 and 10 are the member's
            // totals after this deposit.
            Assert.True(remote.DoDeposit(ref balance, ref msg, user.ccessToken), msg);
            Assert.Equal(220, balance.balance);
            Assert.Equal(10, balance.giftBalance);

            // Pushes one sold-out row for dish 104, spec 1004; code 0 is the success answer.
            var sold = remote.SetFoodSoldOut(new List<weldetofoodsoldout> { new weldetofoodsoldout { foodId = 104, foodSpecId = 1004, soldout = 0, soldoutType = 1 } }, user.ccessToken);
            Assert.Equal(0, sold.code);

            // Only the one member changed by the deposit comes down, and their stored balance
            // becomes 220.
            Assert.Equal(1, remote.GetUserList(data.store, user, exchange));
            Assert.Equal(220, new Repository<weldetouser>().GetFirst(u => u.id == 2).balance);
            Assert.Equal(1, remote.GetFoodSoldout(data.store, user, exchange));
            Assert.Equal(1004, new Repository<weldetofoodsoldout>().GetFirst(s => s.storeId == StoreId).foodSpecId);
            // With the user watermark moved by the pull above, a pull from a zero-stamp row brings
            // nothing.
            Assert.Equal(0, remote.GetUserList(data.store, user, Exchange()));

            // Without the token the stand-in refuses.
            balance = new weldetouserbalance { userId = 2, money = 1 };
            // A null token: the server refuses, and its message contains 登录.
            Assert.False(remote.DoDeposit(ref balance, ref msg, null));
            Assert.Contains("登录", msg);
        }

        [Fact]
        public void FrontDeskLoginAtTheBackOfficeThenWithThePulledStaffRows()
        {
            // Login goes to the back office at sUrl. The 6 desks checked below show that it also
            // pulls the store's data.
            AppConstVars.sUrl = url;
            string msg;
            var user = frmLogin.Login("shouyin01", "888888", out msg);
            Assert.Equal((StoreId, "shouyin01"), (user.storeId, AppConstVars.sysUser.userName));
            // The login time of the local row is updated to now.
            Assert.True(new sysuserServices().GetById(user.id).loginTime > DateTime.Now.AddMinutes(-1), "the login time is kept");
            Assert.Equal(6, new Repository<weldetofooddesk>().GetList(d => d.storeId == StoreId && d.id > 0).Count);
            Assert.Null(frmLogin.Login("shouyin01", "000000", out msg));
            Assert.Equal("用户名或密码错误", msg);

            // Without the back office the pulled staff row, with its kept password, logs in.
            AppConstVars.sUrl = "";
            AppConstVars.sysUser = null;
            Assert.Null(frmLogin.Login("shouyin01", "000000", out msg));
            Assert.Equal("shouyin01", frmLogin.Login("shouyin01", "888888", out msg).userName);
            Assert.Equal("shouyin01", AppConstVars.sysUser.userName);
        }
    }
}
