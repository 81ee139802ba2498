using System;
using System.Collections;
using System.Runtime.Serialization;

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

    // при чтении файла .dct допускает только типы словаря; любой другой тип в файле
    // дает SerializationException, как поврежденный файл
    public class DictionaryBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(Dictionary).FullName)
            {
                return typeof(Dictionary);
            }
            if (typeName == typeof(Hashtable).FullName)
            {
                return typeof(Hashtable);
            }
            throw new SerializationException("Недопустимый тип в файле словаря: " + typeName);
        }
    }
}
