using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>The SqlSugar stand-in against MariaDB, through the project's Repository&lt;T&gt;. Rows belong
    /// to the test store S; ids are S * 100 + n.</summary>
    public class SqlSugarTests : IClassFixture<Database>
    {
        private const int S = Database.Store;
        private const long Id1 = S * 100L + 1, Id2 = Id1 + 1, Id3 = Id1 + 2;
        private readonly Repository<weldetofoodcategory> categories = new Repository<weldetofoodcategory>();

        public SqlSugarTests(Database db)
        {
            db.Clear();
        }

        private static weldetofoodcategory Category(long id, string name, int sort, long parentId = 0)
        {
            return new weldetofoodcategory { id = id, storeId = S, parentId = parentId, name = name, byName = "b" + id, sort = sort, isDelete = false };
        }

        private static weldetofood Food(long id, string name, long specId, int sort = 0, bool deleted = false)
        {
            return new weldetofood { id = id, storeId = S, name = name, foodSpecId = specId, sort = sort, isDelete = deleted, number = "", byName = "", sellStatus = "", pinYin = "py" + id };
        }

        [Fact]
        public void InsertUpdateListedColumnsSoftDeleteAndPage()
        {
            Assert.True(categories.Insert(Category(Id1, "热菜", 10)));
            Assert.True(categories.InsertRange(new List<weldetofoodcategory> { Category(Id2, "凉菜", 20), Category(Id3, "汤", 30) }));

            int offset = 5;
            Assert.True(categories.Change<weldetofoodcategory>().Update(a => new weldetofoodcategory { name = "主食", sort = a.sort + offset }, a => a.id == Id1));
            Assert.False(categories.Update(a => new weldetofoodcategory { name = "x" }, a => a.id == Id1 + 50));
            var first = categories.GetById(Id1);
            Assert.Equal(("主食", 15, "b" + Id1), (first.name, first.sort.Value, first.byName));

            categories.Update(a => new weldetofoodcategory { isDelete = true }, a => a.id == Id2);
            int total = 0;
            var page = categories.AsQueryable().Where(a => a.storeId == S && a.isDelete == false).OrderBy(a => a.sort, OrderByType.Desc).ToPageList(2, 1, ref total);
            Assert.Equal(2, total);
            Assert.Equal(new[] { Id1 }, page.Select(c => c.id));

            var printers = new Repository<weldetoprintinfo>();
            long id1 = printers.InsertReturnBigIdentity(new weldetoprintinfo { id = Id1, storeId = S, printName = "厨房" });
            long id2 = printers.InsertReturnBigIdentity(new weldetoprintinfo { id = Id1, storeId = S, printName = "吧台" });
            Assert.True(id2 > id1 && id1 != Id1);
            Assert.Equal("吧台", printers.GetById(id2).printName);
        }

        [Fact]
        public void LeftJoinProjectsIntoAnEntityIncludingIgnoredProperties()
        {
            var foods = new Repository<weldetofood>();
            foods.InsertRange(new List<weldetofood>
            {
                Food(Id1, "面", Id3, 2),
                Food(Id2, "饭", 0, 1),
                Food(Id3, "旧", Id3, 0, true),
            });
            foods.Change<weldetofoodspec>().Insert(new weldetofoodspec { id = Id3, storeId = S, foodId = Id1, specName = "大碗", posPrice = 12.5m });

            var list = foods.AsQueryable().LeftJoin<weldetofoodspec>((f, s) => f.foodSpecId == s.id)
                .Where((f, s) => f.storeId == S && f.isDelete == false)
                .Select((f, s) => new weldetofood { id = f.id, name = f.name, pinYin = f.pinYin, sort = f.sort, foodSpecName = s.specName, posPrice = s.posPrice * 2, code = s.code ?? "-" })
                .OrderBy(f => f.sort).ToList();

            Assert.Equal(new[] { Id2, Id1 }, list.Select(f => f.id));
            Assert.Equal(("面", "py" + Id1, "大碗", 25m, "-"), (list[1].name, list[1].pinYin, list[1].foodSpecName, list[1].posPrice, list[1].code));
            Assert.Null(list[0].foodSpecName);
        }

        [Fact]
        public void InsertOrUpdateInsertsThenUpdatesByKeyIncludingTheCompositeKey()
        {
            Assert.True(categories.InsertOrUpdate(Category(Id1, "热菜", 1)));
            Assert.True(categories.InsertOrUpdate(Category(Id1, "凉菜", 2)));
            Assert.Equal("凉菜", categories.GetList(c => c.storeId == S).Single().name);

            var tasks = new Repository<weldetoprinttaskdetail>();
            var rows = new List<weldetoprinttaskdetail>
            {
                new weldetoprinttaskdetail { batchId = S, id = 1, name = "a", createTime = new DateTime(2024, 5, 1, 12, 30, 0) },
                new weldetoprinttaskdetail { batchId = S + 1, id = 1, name = "b" },
            };
            Assert.True(tasks.InsertOrUpdate(rows));
            rows[1].name = "b2";
            Assert.True(tasks.InsertOrUpdate(rows));
            var stored = tasks.AsQueryable().Where(t => t.batchId == S || t.batchId == S + 1).OrderBy(t => t.batchId).ToList();
            Assert.Equal(new[] { "a", "b2" }, stored.Select(t => t.name));
            Assert.Equal(new DateTime(2024, 5, 1, 12, 30, 0), stored[0].createTime);
        }

        [Fact]
        public void ChangeClientsShareTheTransactionAndRollbackStoresNothing()
        {
            var users = new Repository<sysuser>();
            users.Context.Ado.BeginTran();
            users.Change<weldetofoodcategory>().Insert(Category(Id1, "热菜", 1));
            users.Context.Ado.CommitTran();

            try
            {
                users.Context.Ado.BeginTran();
                users.Change<weldetofoodcategory>().Insert(Category(Id2, "凉菜", 2));
                users.Insert(new sysuser { id = S, storeId = S, userName = "收银员", phone = "1" });
                Assert.NotNull(users.Change<sysuser>().GetById(S));
                throw new InvalidOperationException("fails after the inserts");
            }
            catch (InvalidOperationException)
            {
                users.Context.Ado.RollbackTran();
            }

            Assert.Equal(new[] { Id1 }, categories.GetList(c => c.storeId == S).Select(c => c.id));
            Assert.Null(new Repository<sysuser>().GetById(S));
            var count = users.Context.Ado.GetDataTable("SELECT COUNT(*) FROM weldetosystemuserinfo WHERE storeId = @store", new List<SugarParameter> { new SugarParameter("@store", S) });
            Assert.Equal(0, Convert.ToInt32(count.Rows[0][0]));
        }

        [Fact]
        public void InAndNotInWithEmptyAndNonEmptyLists()
        {
            categories.InsertRange(new List<weldetofoodcategory> { Category(Id1, "a", 1), Category(Id2, "b", 2), Category(Id3, "c", 3) });
            var none = new List<long>();
            var some = new HashSet<long> { Id1, Id3 };

            Assert.Empty(categories.GetList(a => none.Contains(a.id)));
            Assert.Equal(3, categories.Count(a => a.storeId == S && !none.Contains(a.id)));
            Assert.Equal(new[] { Id1, Id3 }, categories.AsQueryable().Where(a => some.Contains(a.id)).OrderBy(a => a.id).Select(a => a.id).ToList());
            Assert.True(categories.Delete(a => a.storeId == S && !some.Contains(a.id)));
            Assert.Equal(2, categories.GetList(a => a.storeId == S).Count);
        }

        [Fact]
        public void ExpressionableCombinesLambdasWithDifferentParameterNames()
        {
            categories.InsertRange(new List<weldetofoodcategory> { Category(Id1, "牛肉面", 1), Category(Id2, "牛肉饭", 2, 5), Category(Id3, "汤", 3) });
            string word = "牛";

            var exp = Expressionable.Create<weldetofoodcategory>().And(a => a.parentId == 0).And(p => p.name.Contains(word)).Or(it => it.id == Id3);
            var found = categories.AsQueryable().Where(c => c.storeId == S).WhereIF(true, exp.ToExpression()).OrderBy(c => c.id).ToList();

            Assert.Equal(new[] { Id1, Id3 }, found.Select(c => c.id));
            var all = categories.AsQueryable().Where(c => c.storeId == S).WhereIF(true, Expressionable.Create<weldetofoodcategory>().ToExpression()).ToList();
            Assert.Equal(3, all.Count);
        }

        [Fact]
        public void FirstAndGetByIdGiveNullWhenNothingMatches()
        {
            Assert.Null(categories.GetById(Id1));
            Assert.Null(categories.AsQueryable().Where(a => a.storeId == S && a.name == "none").First());
            Assert.Null(categories.GetFirst(a => a.storeId == S));
        }

        [Fact]
        public void AopOnErrorSeesTheErrorWhichStillPropagates()
        {
            SqlSugarException seen = null;
            categories.Context.Aop.OnError = ex => seen = ex;

            var thrown = Assert.Throws<SqlSugarException>(() => categories.Context.Ado.ExecuteCommand("UPDATE no_such_table SET x = 1"));

            Assert.Same(thrown, seen);
            Assert.Contains("no_such_table", seen.Message);
        }
    }
}
