/*
 * Converts Duple records into Product entities, one at a time or as an array, taking the code from
 * ID, the tree code from Data1 and the description unchanged.
 */
using System;
using System.Collections.Generic;
using Entities;

namespace AgendaComercial_AddIn.Mappers
{
    internal abstract class ProductMapper
    {
        /// <summary>
        /// Mapea un Duple con un Product.
        /// 
        /// Data1: Código arbóreo.
        /// </summary>
        /// <param name="input"></param>
        public static Product Map(Duple input)
        {
            if (input != null)
            {
                // An empty ID gives a null Code; a non-numeric ID makes Convert.ToInt32 throw, and
                // this method does not catch it.
                return new Product
                {
                    Code = string.IsNullOrEmpty(input.ID) ? null : (int?)Convert.ToInt32(input.ID),
                    SubCode = null,
                    TreeCode = input.Data1,
                    Description = input.Description
                };
            }

            return null;
        }

        public static Product[] Map(Duple[] inputList)
        {
            var returnValue = new List<Product>();
            if (inputList != null && inputList.Length > 0)
            {
                foreach (var input in inputList)
                {
                    returnValue.Add(ProductMapper.Map(input));
                }
            }

            // Null or empty input yields an empty array, and each null element maps to a null
            // entry.
            return returnValue.ToArray();
        }
    }
}
