/*
 * Picks a random first name from a fixed list for the given sex; any value other than MALE uses
 * the female list.
 */
using Sh.Settings;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Sh.Units
{
	public static class UnitNamesFactory
	{
		private static readonly string[] maleFirstNames = new[]
		{
			"Агриппин",
			"Алмахий",
			"Викентий",
			"Вильгельм",
			"Здислав",
			"Иосиф",
			"Иустин",
			"Конкордий",
			"Кронан",
			"Магн",
			"Мидвин",
			"Одило",
			"Фульгенций",
			"Эвгенд",
			"Эльван"
		};

		private static readonly string[] femaleFirstNames = new[]
		{
			"Ефросинья",
			"Мартина",
			"Анна",
			"Франциска",
			"Перрина",
			"Сусанна",
			"Фелицитата",
			"Шарлотта",
			"Бертилия",
			"Геновефа",
			"Феона",
			"Стефана",
			"Бенедикта",
			"Дафроза",
			"Фаральда",
			"Ангела",
			"Синклитикия"
		};

		public static string GenerateName(Sex sex)
		{
			if (sex == Sex.MALE)
			{
				// Unity's integer Random.Range excludes its upper bound, so every index from 0 to
				// Length - 1 can come up.
				return maleFirstNames[Random.Range(0, maleFirstNames.Length)];
			}

			return femaleFirstNames[Random.Range(0, femaleFirstNames.Length)];
		}
	}
}
