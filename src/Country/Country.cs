/*
 * Holds one selectable country entry. The constructor turns a null code, name or domain into an
 * empty string, so those properties start non-null.
 */
namespace FenreVex.Country
{
    public class Country
    {
        public Country(string code, int countryID, string name, string domain)
        {
            Code = code ?? "";
            CountryID = countryID;
            Name = name ?? "";
            Domain = domain??"";
        }

        public string Code { get; set; }
        public int CountryID { get; set; }
        public string Name { get; set; }
        public string Domain { get; set; }

    }
}
