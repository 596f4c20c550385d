/*
 * Keeps three named appointment categories and picks out those that occur in a category string.
 */
using System.Linq;

namespace Entities
{
	public class Category
	{
		public string Name { get; set; }
	}

	public static class AppointmentCategories
	{
		public static readonly Category Closed = new Category { Name = "Cerrada" };
		public static readonly Category Reassigned = new Category { Name = "Reasignada" };
		public static readonly Category UnassignedHour = new Category { Name = "Sin Asignar Hora" };

		public static class List
		{
			/// <summary>
			/// The output order of GetCategory follows this array, not the order in the input text.
			/// </summary>
			private static readonly Category[] categories = { Closed, Reassigned, UnassignedHour };

			// Devuelve las categorías conocidas que aparecen en el texto (separadas por ';'), o null si no hay ninguna
			public static string GetCategory(string category)
			{
				if (string.IsNullOrEmpty(category))
				{
					return null;
				}
				// Matching is a case-sensitive substring test, so "Otra;Cerrada" yields "Cerrada",
				// and a known name inside a longer one also counts; each known name appears at
				// most once in the result.
				string[] found = categories.Where(c => category.Contains(c.Name)).Select(c => c.Name).ToArray();
				return found.Length > 0 ? string.Join(";", found) : null;
			}
		}
	}
}
