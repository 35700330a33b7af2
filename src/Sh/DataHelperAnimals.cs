/*
 * Looks up animal settings by id from the data stream.
 */
using Sh.Utils.Log;
using Sh.Settings;

namespace Sh
{
	public class DataHelperAnimals : IDataHelperElement
	{
		private readonly IMessagesDictionary<Animal> _animals;
		
		public DataHelperAnimals()
		{
			_animals = MessagesReaderFactory.CreateForRepeatedWithId(Animal.DefaultInstance, 570u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader) { _animals.SetDataReader(reader); }

		public void Clear() { _animals.Clear(); }

		public Animal GetById(int animalId)
		{
			Animal animal;
			if (!_animals.TryGetValue(animalId, out animal))
			{
				Logger.Error("DataHelperAnimals.GetById no animal");
				// A missing id logs an error and falls back to the first stored animal. The result
				// is null only when no animals are loaded.
				return _animals.GetCount() > 0 ? _animals.GetFirstOrDefault() : null;
			}

			return animal;
		}
	}
}
