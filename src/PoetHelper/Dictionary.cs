using System;
using System.Collections;

namespace PoetHelper
{
    // рабочий словарь рифм: слово -> строка рифм вида "@рифма1@рифма2@"
    // файл словаря .dct - этот объект, записанный BinaryFormatter
    [Serializable]
    public class Dictionary
    {
        private Hashtable hashTable = new Hashtable();

        public Hashtable HashTable
        {
            get { return hashTable; }
        }

        public int Count
        {
            get { return hashTable.Count; }
        }

        public bool Contains(string sWord)
        {
            return hashTable.ContainsKey(sWord);
        }

        public void Add(string sWord, string sRhymes)
        {
            hashTable.Add(sWord, sRhymes);
        }

        // рифмы слова в том виде, в котором они хранятся
        public string Translate(string sWord)
        {
            return hashTable[sWord] as string;
        }
    }
}
