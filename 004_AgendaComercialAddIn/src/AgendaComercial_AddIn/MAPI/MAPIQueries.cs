using System;
using System.Globalization;

namespace AgendaComercial_AddIn.MAPI
{
    /// <summary>
    /// Builds filter strings for Outlook searches. The connectors end in a space because AddFilter
    /// puts one before them, giving " OR " and " AND ".
    /// </summary>
    abstract class MAPIQueries
    {
        internal static string Or = "OR ";
        internal static string And = "AND ";

        /// <summary>
        /// Permite añadir filtros ;-/|\AND/\OR\-; a la búsqueda
        /// </summary>
        /// <param name="filter">Cadena donde se añadirá el nuevo filtro</param>
        /// <param name="mainCondition">Condición principal</param>
        /// <param name="comparerCondition">Condición de comparación</param>
        /// <param name="mask">Máscara que se utilizará</param>
        /// <param name="nullMask">Máscara que se utilizará en caso de valores nulos</param>
        /// <param name="list">Lista de parámetros</param>
        internal static void AddFilter(ref string filter, string mainCondition, string comparerCondition,
            string mask, string nullMask, params string[] list)
        {
            // list holds key/value pairs: key, value, key, value. A null list, fewer than two
            // items, or an odd count throws RankException, and filter is left unchanged.
            if ((list != null) && (list.Length >= 2))
            {
                int count = 0;
                // count receives the remainder, so 0 means the list has an even number of items.
                Math.DivRem(list.Length, 2, out count);
                if (count == 0)
                {
                    // Solo añadimos la condición principal si ya hay algún filtro en la cadena
                    if (!string.IsNullOrEmpty(filter))
                    {
                        filter = filter + string.Format(" {0}", mainCondition);
                    }
                    // Example: with an empty filter, AddEqualFilter(ref f, And, Or, "a", "1", "b",
                    // null) gives "a" = '1' OR "b" is null, with the keys in double quotes. A
                    // later call then adds " AND " before its own terms.
                    for (int i = 0; i < list.Length; i += 2)
                    {
                        string key = list[i];
                        string value = list[i + 1];
                        // Depende de si no se está seguro que el valor sea válido, dependiendo de ello
                        // se utilizará un filtro u otro
                        if ((value == null) && (nullMask != null))
                        {
                            filter = filter + string.Format(CultureInfo.InvariantCulture, nullMask, key, value);
                        }
                        else
                        {
                            // Doubles single quotes so a value such as O'Neil stays inside the
                            // quoted literal.
                            string escapedValue = value == null ? null : value.Replace("'", "''");
                            filter = filter + string.Format(CultureInfo.InvariantCulture, mask, key, escapedValue);
                        }
                        // comparerCondition goes between pairs only, never after the last one.
                        if (i < (list.Length - 2))
                        {
                            filter = filter + string.Format(" {0}", comparerCondition);
                        }
                    }
                }
                else
                {
                    throw new RankException("El número de parámetros debe ser par");
                }
            }
            else
            {
                throw new RankException("El número de parámetros es insuficiente. Como mínimo deben pasarse 2 parámetros");
            }
        }
        
        /// <summary>
        /// Permite añadir filtros "Igual Que"
        /// </summary>
        /// <param name="filter">Cadena donde se añadirá el nuevo filtro</param>
        /// <param name="mainCondition">Condición principal</param>
        /// <param name="comparerCondition">Condición de comparación</param>
        /// <param name="list">Lista de parámetros</param>
        internal static void AddEqualFilter(ref string filter, string mainCondition, string comparerCondition, params string[] list)
        {
            AddFilter(ref filter, mainCondition, comparerCondition, "\"{0}\" = '{1}'", "\"{0}\" is null", list);
        }
        
        /// <summary>
        /// Permite añadir filtros "Diferente que"
        /// </summary>
        /// <param name="filter">Cadena donde se añadirá el nuevo filtro</param>
        /// <param name="mainCondition">Condición principal</param>
        /// <param name="comparerCondition">Condición de comparación</param>
        /// <param name="list">Lista de parámetros</param>
        internal static void AddNotEqualFilter(ref string filter, string mainCondition, string comparerCondition, params string[] list)
        {
            AddFilter(ref filter, mainCondition, comparerCondition, "\"{0}\" <> '{1}'", "not \"{0}\" is null", list);
        }
        
        /// <summary>
        /// Permite añadir filtros "Menor que"
        /// </summary>
        /// <param name="filter">Cadena donde se añadirá el nuevo filtro</param>
        /// <param name="mainCondition">Condición principal</param>
        /// <param name="comparerCondition">Condición de comparación</param>
        /// <param name="list">Lista de parámetros</param>
        internal static void AddMinorFilter(ref string filter, string mainCondition, string comparerCondition,
            params string[] list)
        {
            AddFilter(ref filter, mainCondition, comparerCondition, "\"{0}\" < '{1}'", null, list);
        }
        
        /// <summary>
        /// Permite añadir filtros "Mayor que"
        /// </summary>
        /// <param name="filter">Cadena donde se añadirá el nuevo filtro</param>
        /// <param name="mainCondition">Condición principal</param>
        /// <param name="comparerCondition">Condición de comparación</param>
        /// <param name="list">Lista de parámetros</param>
        internal static void AddGreaterFilter(ref string filter, string mainCondition, string comparerCondition,
            params string[] list)
        {
            AddFilter(ref filter, mainCondition, comparerCondition, "\"{0}\" > '{1}'", null, list);
        }
        
        /// <summary>
        /// Permite añadir filtros "Menor o igual que"
        /// </summary>
        /// <param name="filter">Cadena donde se añadirá el nuevo filtro</param>
        /// <param name="mainCondition">Condición principal</param>
        /// <param name="comparerCondition">Condición de comparación</param>
        /// <param name="list">Lista de parámetros</param>
        internal static void AddMinorEqualFilter(ref string filter, string mainCondition, string comparerCondition,
            params string[] list)
        {
            AddFilter(ref filter, mainCondition, comparerCondition, "\"{0}\" <= '{1}'", null, list);
        }
        
        /// <summary>
        /// Permite añadir filtros "Mayor o igual que"
        /// </summary>
        /// <param name="filter">Cadena donde se añadirá el nuevo filtro</param>
        /// <param name="mainCondition">Condición principal</param>
        /// <param name="comparerCondition">Condición de comparación</param>
        /// <param name="list">Lista de parámetros</param>
        internal static void AddGreaterEqualFilter(ref string filter, string mainCondition, string comparerCondition,
            params string[] list)
        {
            AddFilter(ref filter, mainCondition, comparerCondition, "\"{0}\" >= '{1}'", null, list);
        }
    }
}
