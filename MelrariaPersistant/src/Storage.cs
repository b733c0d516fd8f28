using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Melraria.Persistant
{
    public class Storage<T>
    {
        private String _fileName;
        private Dictionary<String, T> _dictionary;

        public Storage()
        {
            _fileName = Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData),
                String.Format("Melraria/Web Companion/pstorage_{0}.txt",
                    typeof (T).Name));

            BinaryFormatter bf = new BinaryFormatter();
            
            if (File.Exists(_fileName))
            {
                using (FileStream inputStream = File.OpenRead(_fileName))
                {
                    _dictionary = (Dictionary<String, T>) bf.Deserialize(inputStream);
                }
            }
            else
            {
                _dictionary = new Dictionary<string, T>();
            }
        }

        public void Set(String name, T val)
        {
            lock (_dictionary)
            {
                if (_dictionary.ContainsKey(name))
                {
                    _dictionary[name] = val;
                }
                else
                {
                    _dictionary.Add(name, val);
                }
                persist();
            }
        }

        private void persist()
        {
            lock (_dictionary)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_fileName));
                using (FileStream outStream = File.Create(_fileName))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(outStream, _dictionary);
                }
            }
        }

        public T Get(String name)
        {
            lock (_dictionary)
            {
                if (_dictionary.ContainsKey(name))
                {
                    return _dictionary[name];
                }
            }
            throw new KeyNotFoundException();
        }
    }
}
