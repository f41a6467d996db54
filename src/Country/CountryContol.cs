/*
 * Supplies a fixed country list and a filter over it by domain. The parameterless overload builds
 * a fresh list on every call. The string overload walks that list and keeps the entries whose
 * Domain equals the deploy code, plus the catch-all entry whose Domain is "All".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace FenreVex.Country
{
    public class CountryContol
    {
        public List<Country> GetCountylist()
        {
            // The first entry, with ID -1 and Domain "All", is the catch-all that the filter keeps
            // for any deploy code. Codes repeat ("za", "bw", "ke" and others appear more than
            // once), so CountryID is the only distinct value here.
            var listTypes = new List<Country>() {  new Country("",-1,"","All")
                ,new Country("za",1,"South Africa","Africa")        
                ,new Country("ke",2,"Kenya","Africa")
                ,new Country("es",3,"Spain","WE")
                 ,new Country("bw", 4, "Tu Botswana", "Africa")
                 ,new Country("ml", 5, "Malawi", "Africa")   
                ,new Country("zw",6,"Zimbabwe","Africa")
                ,new Country("bw",7,"Bu Botswana","Africa")
                ,new Country("sz",8,"Swaziland","Africa")
                ,new Country("bw",9,"Obnovel","Africa")
                ,new Country("za",10,"Get Sure","Africa")
                ,new Country("bw",13,"Talmevo Bots","Africa")
                ,new Country("pl",15,"Poland","WE")
                ,new Country("zm",17,"Zambia","Africa")
                ,new Country("ug",21,"Uganda","Africa")
                ,new Country("na",23,"Namibia","Africa")
                ,new Country("ke",24,"Kenya Haraka","Africa")
                ,new Country("za",26,"Mozambique","Africa")        
                ,new Country("tz",27,"Tanzania","Africa")
                ,new Country("za",28,"Smme","Africa")  
                ,new Country("ug",37,"Uganda Haraka","WE")        
                ,new Country("zm",38,"Zimbabwe Haraka","WE")   
                ,new Country("sz",43,"Swaziland Haraka","WE")
                ,new Country("tz",44,"Tanzania Haraka","WE")
                ,new Country("za",47,"BravaTec","Africa")
                }; 

            return listTypes;


        }
        public List<Country> GetCountylist(string DeployCode)
        {

            var listTypes = new List<Country>();
            foreach(var item in GetCountylist())
            {
                // The comparison is ordinal and case-sensitive. For example, "WE" yields the
                // catch-all plus the six WE entries (IDs 3, 15, 37, 38, 43, 44). A null or
                // unmatched code yields only the catch-all, because the constructor never leaves
                // Domain null.
                if(item.Domain==DeployCode||item.Domain=="All")
                {
                    listTypes.Add(item);
                }
            }        

            return listTypes;
        }

    }
}
