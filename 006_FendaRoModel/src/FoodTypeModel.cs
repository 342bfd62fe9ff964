/*
 * Groups FoodInfoModel items under a type id and name. foodList stays null until it is assigned.
 */
using System.Collections.Generic;

namespace FendaRo.Model
{
    public class FoodTypeModel
    {
        public long id { get; set; }
        public string name { get; set; }
        public List<FoodInfoModel> foodList { get; set; }


    }
}
