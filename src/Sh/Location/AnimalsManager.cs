using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh
{
    /// <summary>
    /// The animals (pets) of a location, as the server lists them and as rewards add them. Each
    /// gets a location-wide id and the default name of its kind. The animals have no objects
    /// walking the rooms in this version, so the rooms and the editor change nothing for them.
    /// </summary>
    public class AnimalsManager
    {
        private readonly List<AnimalEntry> _animals = new List<AnimalEntry>();

        public event Action<Animal> AnimalAdded;

        public AnimalsManager(RoomsManager rooms)
        {
        }

        public void LoadAnimal(AnimalEntry entry)
        {
            _animals.Add(entry);
        }

        public void AddNewAnimal(int animalId)
        {
            var animal = DataHelper.Animals.GetById(animalId);
            var id = _animals.Count == 0 ? 1 : _animals.Max(entry => entry.Id) + 1;
            var name = animal != null ? Localization.Get(animal.DefaultNameLID) : string.Empty;
            _animals.Add(new AnimalEntry(id, animalId, name));

            if (AnimalAdded != null)
            {
                AnimalAdded(animal);
            }
        }

        public IList<AnimalEntry> GetAll()
        {
            return _animals;
        }

        public void SetEditorState(bool enabled)
        {
        }
    }
}
