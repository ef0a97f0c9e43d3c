/*
 * Checks shared model types through platform services: the currency group list,
 * AccountExtInfo.Clone, data-annotation validation through Validator, and System.Text.Json round
 * trips. The round-trip tests serialize, deserialize into the runtime type and serialize again.
 * They compare the two JSON strings, so the models need no equality members of their own. Each
 * validation case pairs a model with the one member expected to fail, or with null when it should
 * pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json;
using shared;
using Xunit;

namespace shared.Tests
{
    public class ModelsTests
    {
        [Fact]
        public void CurrencyGroupsListNoneForAllThenEachType()
        {
            // The None entry comes first and serves as the all-types group, followed by one entry
            // for each currency type in this order.
            Assert.Equal(
                new[] { CurrencyTypes.None, CurrencyTypes.Bank, CurrencyTypes.Coin, CurrencyTypes.Web },
                CurrencyGroup.Groups.Select(g => g.ID));
            Assert.Equal("Все", CurrencyGroup.Groups.Single(g => g.ID == CurrencyTypes.None).Title);
        }

        [Fact]
        public void CloneCopiesStringsAndSharesContent()
        {
            var content = new List<string> { "a" };
            var info = new AccountExtInfo { Storage = "card", Title = "Карта", Required = true, Content = content };

            // Clone is expected to be shallow. Strings and flags are copied, so reassigning Title
            // on the copy leaves the original alone, while Content is the same list instance in
            // both.
            AccountExtInfo copy = info.Clone();
            copy.Title = "Другое";

            Assert.NotSame(info, copy);
            Assert.Equal("Карта", info.Title);
            Assert.Equal("card", copy.Storage);
            Assert.True(copy.Required);
            Assert.Same(content, copy.Content);
        }

        /// <summary>
        /// The rows mark the limits: Stars 5000 and 3000 pass but 5 fails, and a Baggage of 512
        /// characters passes while 513 fails. An empty Nick and a null Post each fail on their own
        /// member.
        /// </summary>
        public static IEnumerable<object[]> Models => new List<object[]>
        {
            new object[] { new ReviewView { Nick = "nick", Post = "post", Stars = 5000 }, null },
            new object[] { new ReviewView { Nick = "", Post = "post", Stars = 3000 }, nameof(ReviewView.Nick) },
            new object[] { new ReviewView { Nick = "nick", Post = null, Stars = 3000 }, nameof(ReviewView.Post) },
            new object[] { new ReviewView { Nick = "nick", Post = "post", Stars = 5 }, nameof(ReviewView.Stars) },
            new object[] { new VExchange { Baggage = new string('x', 512) }, null },
            new object[] { new VExchange { Baggage = new string('x', 513) }, nameof(VExchange.Baggage) },
            new object[] { new VPaySysAccount { PaySystemID = PaySystemIds.Qiwi, Record = "79000000000" }, null },
        };

        [Theory]
        [MemberData(nameof(Models))]
        public void ValidatorReportsTheFailingMember(object model, string failing)
        {
            var results = new List<ValidationResult>();

            // Passing true checks every property attribute, not only Required ones, and the Stars
            // and Baggage rows depend on this.
            bool valid = Validator.TryValidateObject(model, new ValidationContext(model), results, true);

            Assert.Equal(failing == null, valid);
            // The flattened MemberNames must be exactly the one expected name. A model that breaks
            // a second rule, or reports an error without a member name, fails the row.
            Assert.Equal(failing == null ? new string[0] : new[] { failing }, results.SelectMany(r => r.MemberNames));
        }

        [Fact]
        public void VExchangeComesBackFromJsonWithoutExtInfoContent()
        {
            // State and StateProgress are filled from ToClient, so the client state checked after
            // the round trip matches that mapping.
            ClientStateProgress client = ExchangeStates.InpaysWait.ToClient();
            var deal = new VExchange
            {
                ID = 42,
                SourceID = CurrencyIds.QiwiRUB,
                DestID = CurrencyIds.BitcoinBTC,
                SourceSum = 1500.5m,
                Source = new VCurrency { ID = 3, SmallName = "RUB", Type = CurrencyTypes.Web },
                State = client.State,
                StateProgress = client.Progress,
                Baggage = "b",
                InTasks = new List<VTransferTask>
                {
                    new VTransferTask
                    {
                        ID = 7,
                        Sum = 1500.5m,
                        InPayAction = new InPayActionView { Type = PayActionTypes.Instruction, Content = "pay", Active = false },
                        Inlets = new List<VPaySysAccount>
                        {
                            new VPaySysAccount
                            {
                                PaySystemID = PaySystemIds.Qiwi,
                                Record = "79000000000",
                                ExtInfo = new List<AccountExtInfo> { new AccountExtInfo { Storage = "k", Title = "t", Content = new object() } },
                            },
                        },
                        Transfers = new List<TransferView> { new TransferView { Number = "n1", Stamp = new DateTime(2026, 1, 2) } },
                    },
                },
            };

            string json = JsonSerializer.Serialize(deal);
            VExchange back = JsonSerializer.Deserialize<VExchange>(json);

            AccountExtInfo info = back.InTasks[0].Inlets[0].ExtInfo[0];
            Assert.Null(info.Content);
            Assert.Equal("t", info.Title);
            Assert.Equal(ExchangeClientStates.InpaysWait, back.State);
            Assert.False(back.InTasks[0].InPayAction.Active);
            // Serializing the copy again must give identical JSON, so every other property in this
            // nested graph survives the trip, including decimals, the false Active flag and
            // transfer stamps.
            Assert.Equal(json, JsonSerializer.Serialize(back));
        }

        public static IEnumerable<object[]> Contracts => new List<object[]>
        {
            new object[] { new PagedList<ReviewView> { Count = 45, Page = 3, PageSize = 20, List = new List<ReviewView> { new ReviewView { ID = 1, Nick = "n", Post = "p", Stars = 4000, My = true } } }, typeof(PagedList<ReviewView>) },
            new object[] { new User { Id = "u1", Email = "a@b.c", LockoutEnd = new DateTimeOffset(2026, 5, 1, 0, 0, 0, TimeSpan.Zero), AccessFailedCount = 2, TwoFactorEnabled = true }, typeof(IUser) },
            new object[] { new BalanceHistoryLine { Stamp = new DateTime(2026, 3, 4), Value = 150, Delta = -50, ExchangeID = 9, Currency = new VCurrency { ID = 1, RoundDecimal = 2 } }, typeof(BalanceHistoryLine) },
            new object[] { new ApiState { State = 3, Description = "d", Message = "m" }, typeof(ApiState) },
            new object[] { new ClientLevelInfo { Level = 2, Volume = 10.25m, Currency = new VCurrency { Name = "USD" } }, typeof(ClientLevelInfo) },
            new object[] { new VReferral { ID = 5, Type = ReferralTypes.Bonus, ProfitCur = CurrencyIds.PMUSD, WeekProfit = 1.5m }, typeof(VReferral) },
            new object[] { new AccountAuthView { Exchange = 1, Account = 2, Task = 3, Type = AccountAuthTypes.CardPhoto, State = AccountAuthStates.SendingPhoto, Authorized = true }, typeof(AccountAuthView) },
            new object[] { new ExchangeCancel { ID = 4, Reason = ExchangeCancelReasons.BadCourse, Step = ExchangeCancelSteps.Inpays, Description = "d" }, typeof(ExchangeCancel) },
            new object[] { new StatCountsBase { ClientsMonth = 30, ExchangesDay = 2, State = 1 }, typeof(StatCountsBase) },
            new object[] { new Role { Id = "r", Name = "Admin", NormalizedName = "ADMIN" }, typeof(Role) },
        };

        [Theory]
        [MemberData(nameof(Contracts))]
        public void ContractComesBackFromJson(object value, Type seenAs)
        {
            // Serializing with seenAs uses that type's contract. The User row therefore writes
            // only the members IUser declares, while each other row names its own type.
            string json = JsonSerializer.Serialize(value, seenAs);

            // Deserialization targets the runtime type because an interface such as IUser cannot
            // be constructed.
            object back = JsonSerializer.Deserialize(json, value.GetType());

            // The copy is serialized through seenAs again, so the test passes only if each written
            // property reads back with the same value.
            Assert.Equal(json, JsonSerializer.Serialize(back, seenAs));
        }
    }
}
