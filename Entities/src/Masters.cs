/*
 * Defines master data (users, offices, clients, code/description pairs, appointment actions,
 * products and master lists) as property bags. Users and offices compare equal by Code alone, with
 * matching hash codes, so they can serve as dictionary keys and be found by code. Product derives
 * its tree level, parent key and node prefix from fixed two-character slices of TreeCode.
 */
using System;

namespace Entities
{
	public class User
	{
		/// <summary>
		/// Its Code is "", so Equals treats it as the same user as any other user whose Code is "".
		/// </summary>
		public static readonly User Empty = new User { Code = "", Name = "" };

		public string SmtpAddress { get; set; }
		public string Code { get; set; }
		public string Name { get; set; }
		public string CodeKey { get; set; }
		public string Initials { get; set; }
		public int? Rol { get; set; }

		public override bool Equals(object obj)
		{
			User user = obj as User;
			// Only Code is compared: two users with different names but the same Code are equal,
			// and two users with null Code are equal too.
			return user != null && user.Code == Code;
		}

		public override int GetHashCode()
		{
			// Hashes Code only, matching Equals; a null Code hashes to 0.
			return Code == null ? 0 : Code.GetHashCode();
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public class Office
	{
		public static readonly Office Empty = new Office { Code = "", Name = "" };

		public string Code { get; set; }
		public string Name { get; set; }
		public string SmtpAddress { get; set; }

		public override bool Equals(object obj)
		{
			Office office = obj as Office;
			// Same rule as User: only Code is compared.
			return office != null && office.Code == Code;
		}

		public override int GetHashCode()
		{
			return Code == null ? 0 : Code.GetHashCode();
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public class Client
	{
		public string Code { get; set; }
		public string Name { get; set; }
		public string Surname { get; set; }
		public string Address { get; set; }

		public string CompleteName
		{
			// Trim removes the separator when either part is missing: Name "Ana" with Surname null
			// gives "Ana", and both null give "".
			get { return (Name + " " + Surname).Trim(); }
		}
	}

	public class Duple
	{
		public static readonly Duple Empty = new Duple { ID = "", Description = "" };

		public string ID { get; set; }
		public string Description { get; set; }
		public string Data1 { get; set; }
		public string Data2 { get; set; }

		public override string ToString()
		{
			return Description;
		}
	}

	public class AppointmentAction
	{
		public static readonly AppointmentAction Empty = new AppointmentAction { Code = "", Description = "" };

		public string Code { get; set; }
		public string Description { get; set; }

		// Texto que acompaña al código elegido en la búsqueda de citas (enlace de datos de panSearch)
		public string CompleteDescription
		{
			get { return Description; }
		}

		public override string ToString()
		{
			// Example: Code "V1", Description "Visita" gives "V1 - Visita"; an empty or null Code
			// gives just "Visita".
			return string.IsNullOrEmpty(Code) ? Description : Code + " - " + Description;
		}
	}

	// El código arbóreo (TreeCode) es una sucesión de claves de dos caracteres; "00" es una clave vacía
	public class Product
	{
		private const int KeyLength = 2;

		public int? Code { get; set; }
		public int? SubCode { get; set; }
		public string TreeCode { get; set; }
		public string Description { get; set; }

		// Nivel: posición de la última clave distinta de "00"
		public int Level
		{
			get
			{
				int level = 0;
				// The loop stops before an incomplete trailing key, so an odd final character is
				// ignored. Example: "0102000000" has keys 01,02,00,00,00 and gives level 2;
				// "010003" gives level 3 even though its second key is "00".
				for (int i = 0; i + KeyLength <= TreeCode.Length; i += KeyLength)
				{
					if (TreeCode.Substring(i, KeyLength) != "00")
					{
						level = i / KeyLength + 1;
					}
				}
				return level;
			}
		}

		// Clave del nivel anterior al del producto ("00" cuando el producto se salta ese nivel)
		public string KeyCode
		{
			// Example: "010203" has level 3 and gives "02"; "010003" gives "00"; level 0 or 1
			// gives an empty string.
			get { return Level > 1 ? TreeCode.Substring((Level - 2) * KeyLength, KeyLength) : string.Empty; }
		}

		// Prefijo del código arbóreo que identifica el nodo del producto
		public string GetCode()
		{
			// Example: "0102000000" has level 2 and gives "0102"; a TreeCode made only of "00"
			// keys gives an empty string.
			return TreeCode.Substring(0, Level * KeyLength);
		}

		public override string ToString()
		{
			return Description;
		}
	}

	public class Master
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public DateTime LastUpdate { get; set; }
	}

	public class MasterValue
	{
		public int IdMaster { get; set; }
		public string Name { get; set; }
		public int IdValue { get; set; }
		public string Key { get; set; }
		public string Value { get; set; }
		public string Data1 { get; set; }
		public string Data2 { get; set; }
	}
}
