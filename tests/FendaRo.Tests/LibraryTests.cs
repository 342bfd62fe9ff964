/*
 * Tests the library helpers without a UI or a live database: ini reads and writes in a temporary
 * file, the connection string built from that ini, the Encrypt/Decrypt pair, CommFunc's rounding
 * and conversion helpers, and EnumHelper's lookups. Each IniAndConnectionTests instance points
 * IniFiles.path at its own temporary directory and empties MySqlHelper.mysqlConnect, and Dispose
 * restores the path and removes the directory.
 */
using System;
using System.IO;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts with a new directory and an
    /// empty ini.
    /// </summary>
    public class IniAndConnectionTests : IDisposable
    {
        private readonly string oldPath = IniFiles.path;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "fendaro-ini-" + Guid.NewGuid().ToString("N"));

        public IniAndConnectionTests()
        {
            Directory.CreateDirectory(dir);
            // The program builds the path with a Windows separator; the native stand-in reads it.
            IniFiles.path = dir + "\\appconfig.ini";
            MySqlHelper.mysqlConnect = "";
        }

        public void Dispose()
        {
            IniFiles.path = oldPath;
            MySqlHelper.mysqlConnect = "";
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ConnectionStringComesFromIniWithDecryptedPassword()
        {
            IniFiles.IniWriteValue("Connect", "server", "127.0.0.1");
            IniFiles.IniWriteValue("Connect", "uid", "fendaro");
            IniFiles.IniWriteValue("Connect", "password", Security.Encrypt("p@ss=word"));

            string conn = MySqlHelper.GetMysqlString();

            // The decrypted password goes into pwd as it is, with '@' and '=' included; the
            // database name and the trailing options are fixed.
            Assert.Equal("server=127.0.0.1;database=fendaro_poscy;uid=fendaro;pwd=p@ss=word;charset='utf8';SslMode=None;allowPublicKeyRetrieval=true;", conn);
            // The ini file holds only the encrypted form, never the plain password.
            Assert.DoesNotContain("p@ss", File.ReadAllText(Path.Combine(dir, "appconfig.ini")));
        }

        [Fact]
        public void IniValuesAreReplacedRemovedAndKeptPerSection()
        {
            // A missing key reads back as an empty string, not null.
            Assert.Equal("", IniFiles.ReadIniData("Connect", "server"));
            IniFiles.IniWriteValue("Local", "SysName", "一号店");
            IniFiles.IniWriteValue("Connect", "server", "db1");
            IniFiles.IniWriteValue("Connect", "server", "db2");
            // Section names match regardless of case, so "local" writes into the same section that
            // "Local" reads at the checks below; key names do too ("sysname").
            IniFiles.IniWriteValue("local", "CashBoxType", "1");

            Assert.Equal("db2", IniFiles.ReadIniData("Connect", "server"));
            Assert.Equal("一号店", IniFiles.IniReadvalue("LOCAL", "sysname"));
            Assert.Equal("1", IniFiles.ReadIniData("Local", "CashBoxType"));
            // Keys belong to their own section: CashBoxType under Local is not visible under
            // Connect.
            Assert.Equal("", IniFiles.ReadIniData("Connect", "CashBoxType"));

            // Writing null removes the key and leaves the other sections untouched.
            IniFiles.IniWriteValue("Connect", "server", null);
            Assert.Equal("", IniFiles.ReadIniData("Connect", "server"));
            Assert.Equal("1", IniFiles.ReadIniData("Local", "CashBoxType"));
        }

        [Fact]
        public void EncryptIsDeterministicAndInvertible()
        {
            string secret = Security.Encrypt("收银员 123");
            // Encrypt is deterministic: the same text gives the same ciphertext each time.
            Assert.Equal(secret, Security.Encrypt("收银员 123"));
            Assert.NotEqual("收银员 123", secret);
            Assert.Equal("收银员 123", secret.Decrypt());
        }
    }

    public class CommFuncTests
    {
        /// <summary>
        /// Traced cases: mode 1 gives 12.345 → 12, mode 2 gives 12.55 → 12.6, mode 3 gives 12.345 →
        /// 12.35, mode 4 drops the decimals (12.99 → 12), mode 5 cuts to one decimal (12.99 →
        /// 12.9), mode 6 cuts to two decimals for negatives too (−12.999 → −12.99), and mode 0
        /// leaves the amount unchanged.
        /// </summary>
        [Theory]
        [InlineData(12.345, 1, 12)]
        [InlineData(12.55, 2, 12.6)]
        [InlineData(12.345, 3, 12.35)]
        [InlineData(12.99, 4, 12)]
        [InlineData(12.99, 5, 12.9)]
        [InlineData(12.999, 6, 12.99)]
        [InlineData(-12.999, 6, -12.99)]
        [InlineData(12.999, 0, 12.999)]
        public void AmountsFollowTheAmountDecimalSetting(double amount, int mode, double expected)
        {
            // The row and sum helpers are expected to give the same result for every mode.
            Assert.Equal((decimal)expected, CommFunc.GetRowAmount((decimal)amount, mode));
            Assert.Equal((decimal)expected, CommFunc.GetSumAmount((decimal)amount, mode));
        }

        [Fact]
        public void ConversionsFallBackToZeroOrEmpty()
        {
            Assert.Equal(0, CommFunc.ConvertToInt32(null));
            Assert.Equal(0, "abc".ConvertToInt32());
            // "3.7" gives 3, so the conversion truncates rather than rounds.
            Assert.Equal(3, CommFunc.ConvertToInt32("3.7"));
            Assert.Equal(0m, CommFunc.ConvertToDecimal(DBNull.Value));
            Assert.Equal(12.5m, "12.5".ConvertToDecimal());
            Assert.Equal("", CommFunc.ConvertToString(null));
            long? modifyTime = 638000000000000000;
            // ConvertToBtInt and ConvertToBigInt are separate extensions, and null gives 0.
            Assert.Equal(638000000000000000, modifyTime.ConvertToBtInt());
            Assert.Equal(0, ((long?)null).ConvertToBigInt());
            Assert.True(CommFunc.ConvertToBooten(true));
            Assert.True(CommFunc.ConvertToBooten("1"));
            Assert.False(CommFunc.ConvertToBooten(""));
        }

        [Fact]
        public void DeskNamesIdsAndTimes()
        {
            Assert.Equal("A1", CommFunc.FormatDeskSpellNumber("A1", ""));
            // A non-empty spell number is appended as "<拼n>".
            Assert.Equal("A1<拼2>", CommFunc.FormatDeskSpellNumber("A1", "2"));
            Assert.Equal(12345L, CommFunc.GetCorpNextId(12, 345));
            // Both ids are joined as digits: 12 and 345 give 12345, while 990031 is followed by
            // only the last twelve digits of 1234567890123456, which gives 18 digits.
            Assert.Equal(990031567890123456L, CommFunc.GetCorpNextId(990031, 1234567890123456));
            // Trailing zeros are dropped: 3.50 becomes "3.5".
            Assert.Equal("3.5", CommFunc.FormatDecimal(3.50m));
            // The string is read as Unix seconds in UTC and returned in local time.
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc).ToLocalTime(), CommFunc.ToDateTime("1704164645"));
        }
    }

    public class EnumHelperTests
    {
        [Fact]
        public void DescriptionsAndListsComeFromTheEnum()
        {
            Assert.Equal("叫起", EnumHelper.GetDescByValue<GlobalEnumVars.CallType>(1));
            // An undefined value such as 99 gives an empty description.
            Assert.Equal("", EnumHelper.GetDescByValue<GlobalEnumVars.CallType>(99));
            Assert.Equal("未付款", EnumHelper.GetEnumByValue<GlobalEnumVars.OrderPayStatus>(0));
            // This looks the description up by member name rather than by value.
            Assert.Equal("叫起", EnumHelper.GetEnumDescriptionByKey<GlobalEnumVars.CallType>("Await"));
            Assert.Equal(GlobalEnumVars.CallType.SendDishes, EnumHelper.ToObject<GlobalEnumVars.CallType>(2));

            var list = EnumHelper.EnumToList<GlobalEnumVars.ordertype>();
            // The list keeps each member's description, numeric value and name (title).
            Assert.Equal(new[] { "全部", "堂食", "外带" }, list.ConvertAll(e => e.description));
            Assert.Equal(new[] { 0, 1, 2 }, list.ConvertAll(e => e.value));
            Assert.Equal("Outband", list[2].title);
        }
    }
}
