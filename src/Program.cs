using System;

namespace FiFa
{
    class Program
    {
        /// <summary>
        /// Reads standard input line by line until it ends and writes each line in Persian script.
        /// </summary>
        static void Main()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                Console.WriteLine(Convertor.ConvertToFinglish(line));
        }
    }
}
