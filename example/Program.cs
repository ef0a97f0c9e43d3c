using System;
using shared;

namespace example
{
    /// <summary>
    /// Prints, for each deal state name given, the client state and progress, the status text and
    /// whether the state is final.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int result = 0;
            foreach (string name in args)
            {
                if (!Enum.IsDefined(typeof(ExchangeStates), name))
                {
                    Console.Error.WriteLine($"{name}: no such ExchangeStates member");
                    result = 1;
                    continue;
                }
                ExchangeStates state = Enum.Parse<ExchangeStates>(name);
                ClientStateProgress client = state.ToClient();
                bool finished = Array.IndexOf(XExchangeStates.FinishedStates, state) >= 0;
                Console.WriteLine($"{name}: {client.State} {client.Progress}, {state.ToText()}, finished: {(finished ? "yes" : "no")}");
            }
            return result;
        }
    }
}
