/*
 * Checks the ExchangeStates extension methods against fixed expectations: ToClient's client state
 * and progress pair, ToText's status string, and membership in XExchangeStates.FinishedStates. A
 * change to any mapping fails only the rows that name it.
 */
using shared;
using Xunit;

namespace shared.Tests
{
    public class ExchangeStatesTests
    {
        /// <summary>
        /// Terminal rows, including the cancel and timeout ones, expect progress 101, and waiting
        /// or working rows expect 0. InpaysLongWait folds into the same client state as InpaysWait.
        /// </summary>
        [Theory]
        [InlineData(ExchangeStates.FinishedSuccess, ExchangeClientStates.FinishedSuccess, 101)]
        [InlineData(ExchangeStates.FinishedFail, ExchangeClientStates.FinishedFail, 101)]
        [InlineData(ExchangeStates.InpayCancel, ExchangeClientStates.HandCanceled, 101)]
        [InlineData(ExchangeStates.ConfirmTimeout, ExchangeClientStates.TimeoutCanceled, 101)]
        [InlineData(ExchangeStates.InpaysWait, ExchangeClientStates.InpaysWait, 0)]
        [InlineData(ExchangeStates.InpaysLongWait, ExchangeClientStates.InpaysWait, 0)]
        [InlineData(ExchangeStates.CheckBeforeStart, ExchangeClientStates.InWork, 0)]
        public void ToClientGivesClientStateAndProgress(ExchangeStates state, ExchangeClientStates client, int progress)
        {
            ClientStateProgress result = state.ToClient();

            Assert.Equal(client, result.State);
            Assert.Equal(progress, result.Progress);
        }

        [Theory]
        [InlineData(ExchangeStates.InpaysLongWait, "Долгое ожидание платежей")]
        [InlineData(ExchangeStates.FinishedFail, "Завершена с ошибкой")]
        [InlineData(ExchangeStates.CheckBeforeStart, "Обработка")]
        public void ToTextGivesStatusText(ExchangeStates state, string text)
        {
            Assert.Equal(text, state.ToText());
        }

        [Theory]
        [InlineData(ExchangeStates.FinishedSuccess, true)]
        [InlineData(ExchangeStates.ConfirmTimeout, true)]
        [InlineData(ExchangeStates.InpaysLongWait, false)]
        [InlineData(ExchangeStates.InpayError, false)]
        public void FinishedStatesHoldsOnlyFinalStates(ExchangeStates state, bool finished)
        {
            // Membership uses the same Array.IndexOf check as the example program. A timeout state
            // counts as finished, but an error state does not.
            Assert.Equal(finished, System.Array.IndexOf(XExchangeStates.FinishedStates, state) >= 0);
        }
    }
}
