/*
 * Splits an array into consecutive, in-order chunks of at most batchSize elements, each kept as
 * its own array. For example, 7 items in batches of 3 give chunks of 3, 3 and 1.
 */
using System.Collections.Generic;

namespace ExchangeConnector
{
    internal class BatchList<T> : List<T[]>
    {
        public static BatchList<T> Batch(T[] list, int batchSize)
        {
            BatchList<T> bl = new BatchList<T>();

            int count = list.Length;
            int processed = 0;
            while (processed < count)
            {
                List<T> buffer = new List<T>();
                for (int k = 0; k < batchSize; k++)
                {
                    // Skips the slots past the end, so only the final chunk can come out shorter.
                    if (processed + k < count)
                    {
                        buffer.Add(list[processed + k]);
                    }
                }
                bl.Add(buffer.ToArray());
                processed = processed + buffer.Count;
            }

            return bl;
        }
    }
}
