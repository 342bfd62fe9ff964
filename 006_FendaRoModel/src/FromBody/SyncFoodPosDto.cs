/*
 * Bundles the food, food category and food spec lists so they move together in one payload.
 */
using System.Collections.Generic;

namespace FendaRo.Model.FromBody
{
    public class SyncFoodPosDto
    {
        public List<weldetofood> foodList { get; set; }
        public List<weldetofoodcategory> foodCategoryList { get; set; }
        public List<weldetofoodspec> foodSpecList { get; set; }
    }
}
