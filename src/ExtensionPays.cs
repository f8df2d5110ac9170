/*
 * Holds a fixed table of two-letter country codes and country names, and looks them up in either
 * direction. The constructor fills a string collection with entries of the form "code|name". Pays
 * splits every entry to return the names in insertion order. Extension scans the same entries to
 * turn a name back into its code. The table is built once per instance and is not changed
 * afterwards, so both lookups always see the same entries in the same order.
 */
using System;
using System.Collections.Specialized;

namespace mileto
{
    /// <summary>
    /// Each instance builds its own copy of the whole table when it is created, so separate
    /// instances never share entries.
    /// </summary>
    class ExtensionPays
    {
        public string ChaineExtension = string.Empty;
        /// <summary>
        /// Each entry holds exactly one '|' that separates the code (index 0 after Split) from the
        /// name (index 1). Both methods rely on this shape, and an entry added without a '|' would
        /// make Split('|')[1] throw IndexOutOfRangeException in Pays and Extension. Some names
        /// appear more than once: "United Kingdom" is stored under "gb" and "uk", and "East Timor"
        /// under "tl" and "tp".
        /// </summary>
        StringCollection ListeExtensionPays = new StringCollection();
        string CurrentExtension = string.Empty;
        /// <summary>
        /// Entries are added in a fixed order that is not sorted by code: "io" and "vg" follow
        /// "br", "ch" follows "su", and "ae" follows "ve". Pays returns the names in exactly this
        /// order, and Extension returns the first match in this order when a name repeats. Moving
        /// lines here therefore changes both results for callers.
        /// </summary>
        public ExtensionPays()
        {
            ListeExtensionPays.Add("ac|Ascension Island"); ListeExtensionPays.Add("ad|Andorra"); ListeExtensionPays.Add("af|Afghanistan");
            ListeExtensionPays.Add("ag|Antigua and Barbuda"); ListeExtensionPays.Add("ai|Anguilla"); ListeExtensionPays.Add("al|Albania");
            ListeExtensionPays.Add("am|Armenia"); ListeExtensionPays.Add("an|Antilles"); ListeExtensionPays.Add("ao|Angola");
            ListeExtensionPays.Add("aq|Antarctica"); ListeExtensionPays.Add("ar|Argentina"); ListeExtensionPays.Add("as|American Samoa");
            ListeExtensionPays.Add("at|Austria"); ListeExtensionPays.Add("au|Australia"); ListeExtensionPays.Add("aw|Aruba");
            ListeExtensionPays.Add("ax|Åland"); ListeExtensionPays.Add("az|Azerbaijan"); ListeExtensionPays.Add("ba|Bosnia and Herzegovina");
            ListeExtensionPays.Add("bb|Barbados"); ListeExtensionPays.Add("bd|Bangladesh"); ListeExtensionPays.Add("be|Belgium");
            ListeExtensionPays.Add("bf|Burkina Faso"); ListeExtensionPays.Add("bg|Bulgaria"); ListeExtensionPays.Add("bh|Bahrain");
            ListeExtensionPays.Add("bi|Burundi"); ListeExtensionPays.Add("bj|Benin"); ListeExtensionPays.Add("bm|Bermuda");
            ListeExtensionPays.Add("bn|Brunei"); ListeExtensionPays.Add("bo|Bolivia"); ListeExtensionPays.Add("br|Brazil");
            // These two entries sit between "br" and "bs" rather than under "i" and "v". Their
            // names begin with "British", so the name list Pays returns stays in name order here.
            ListeExtensionPays.Add("io|British Indian Ocean Territory"); ListeExtensionPays.Add("vg|British Virgin Islands"); ListeExtensionPays.Add("bs|Bahamas");
            ListeExtensionPays.Add("bt|Bhutan"); ListeExtensionPays.Add("bv|Bouvet Island"); ListeExtensionPays.Add("bw|Botswana");
            ListeExtensionPays.Add("by|Belarus"); ListeExtensionPays.Add("bz|Belize"); ListeExtensionPays.Add("ca|Canada");
            ListeExtensionPays.Add("cc|Cocos Islands"); ListeExtensionPays.Add("cd|Congo - Democratic Republic"); ListeExtensionPays.Add("cf|Central African Republic");
            ListeExtensionPays.Add("cg|Congo - Republic"); ListeExtensionPays.Add("ci|Côte d'Ivoire"); ListeExtensionPays.Add("ck|Cook Islands");
            ListeExtensionPays.Add("cl|Chile"); ListeExtensionPays.Add("cm|Cameroon"); ListeExtensionPays.Add("cn|People's Republic of China");
            ListeExtensionPays.Add("co|Colombia"); ListeExtensionPays.Add("cr|Costa Rica"); ListeExtensionPays.Add("cs|Czechoslovakia");
            ListeExtensionPays.Add("cu|Cuba"); ListeExtensionPays.Add("cv|Cape Verde"); ListeExtensionPays.Add("cw|Curaçao");
            ListeExtensionPays.Add("cx|Christmas Island"); ListeExtensionPays.Add("cy|Cyprus"); ListeExtensionPays.Add("cz|Czech Republic");
            ListeExtensionPays.Add("dd|East Germany"); ListeExtensionPays.Add("de|Germany"); ListeExtensionPays.Add("dj|Djibouti");
            ListeExtensionPays.Add("dk|Denmark"); ListeExtensionPays.Add("dm|Dominica"); ListeExtensionPays.Add("do|Dominican Republic");
            ListeExtensionPays.Add("dz|Algeria"); ListeExtensionPays.Add("ec|Ecuador"); ListeExtensionPays.Add("ee|Estonia");
            ListeExtensionPays.Add("eg|Egypt"); ListeExtensionPays.Add("eh|Western Sahara"); ListeExtensionPays.Add("er|Eritrea");
            ListeExtensionPays.Add("es|Spain"); ListeExtensionPays.Add("et|Ethiopia"); ListeExtensionPays.Add("eu|European Union");
            ListeExtensionPays.Add("fi|Finland"); ListeExtensionPays.Add("fj|Fiji"); ListeExtensionPays.Add("fk|Falkland Islands");
            ListeExtensionPays.Add("fm|Federated States of Micronesia"); ListeExtensionPays.Add("fo|Faroe Islands"); ListeExtensionPays.Add("fr|France");
            ListeExtensionPays.Add("ga|Gabon"); ListeExtensionPays.Add("gb|United Kingdom"); ListeExtensionPays.Add("gd|Grenada");
            ListeExtensionPays.Add("ge|Georgia"); ListeExtensionPays.Add("gf|French Guiana"); ListeExtensionPays.Add("gg|Guernsey");
            ListeExtensionPays.Add("gh|Ghana"); ListeExtensionPays.Add("gi|Gibraltar"); ListeExtensionPays.Add("gl|Greenland");
            ListeExtensionPays.Add("gm|The Gambia"); ListeExtensionPays.Add("gn|Guinea"); ListeExtensionPays.Add("gp|Guadeloupe");
            ListeExtensionPays.Add("gq|Equatorial Guinea"); ListeExtensionPays.Add("gr|Greece"); ListeExtensionPays.Add("gs|South Georgia and the South Sandwich Islands");
            ListeExtensionPays.Add("gt|Guatemala"); ListeExtensionPays.Add("gu|Guam"); ListeExtensionPays.Add("gw|Guinea-Bissau");
            ListeExtensionPays.Add("gy|Guyana"); ListeExtensionPays.Add("hk|Hong Kong"); ListeExtensionPays.Add("hm|Heard Island and McDonald Islands");
            ListeExtensionPays.Add("hn|Honduras"); ListeExtensionPays.Add("hr|Croatia"); ListeExtensionPays.Add("ht|Haiti");
            ListeExtensionPays.Add("hu|Hungary"); ListeExtensionPays.Add("id|Indonesia"); ListeExtensionPays.Add("ie|Ireland");
            ListeExtensionPays.Add("il|Israel"); ListeExtensionPays.Add("im|Isle of Man"); ListeExtensionPays.Add("in|India");
            ListeExtensionPays.Add("iq|Iraq"); ListeExtensionPays.Add("ir|Iran"); ListeExtensionPays.Add("is|Iceland");
            ListeExtensionPays.Add("it|Italy"); ListeExtensionPays.Add("je|Jersey"); ListeExtensionPays.Add("jm|Jamaica");
            ListeExtensionPays.Add("jo|Jordan"); ListeExtensionPays.Add("jp|Japan"); ListeExtensionPays.Add("ke|Kenya");
            ListeExtensionPays.Add("kg|Kyrgyzstan"); ListeExtensionPays.Add("kh|Cambodia"); ListeExtensionPays.Add("ki|Kiribati");
            ListeExtensionPays.Add("km|Comoros"); ListeExtensionPays.Add("kn|Saint Kitts and Nevis"); ListeExtensionPays.Add("kp|Democratic People's Republic of Korea");
            ListeExtensionPays.Add("kr|Republic of Korea"); ListeExtensionPays.Add("kw|Kuwait"); ListeExtensionPays.Add("ky|Cayman Islands");
            ListeExtensionPays.Add("kz|Kazakhstan"); ListeExtensionPays.Add("la|Laos"); ListeExtensionPays.Add("lb|Lebanon");
            ListeExtensionPays.Add("lc|Saint Lucia"); ListeExtensionPays.Add("li|Liechtenstein"); ListeExtensionPays.Add("lk|Sri Lanka");
            ListeExtensionPays.Add("lr|Liberia"); ListeExtensionPays.Add("ls|Lesotho"); ListeExtensionPays.Add("lt|Lithuania");
            ListeExtensionPays.Add("lu|Luxembourg"); ListeExtensionPays.Add("lv|Latvia"); ListeExtensionPays.Add("ly|Libya");
            ListeExtensionPays.Add("ma|Morocco"); ListeExtensionPays.Add("mc|Monaco"); ListeExtensionPays.Add("md|Moldova");
            ListeExtensionPays.Add("me|Montenegro"); ListeExtensionPays.Add("mg|Madagascar"); ListeExtensionPays.Add("mh|Marshall Islands");
            ListeExtensionPays.Add("mk|Macedonia"); ListeExtensionPays.Add("ml|Mali"); ListeExtensionPays.Add("mm|Myanmar");
            ListeExtensionPays.Add("mn|Mongolia"); ListeExtensionPays.Add("mo|Macau"); ListeExtensionPays.Add("mp|Northern Mariana Islands");
            ListeExtensionPays.Add("mq|Martinique"); ListeExtensionPays.Add("mr|Mauritania"); ListeExtensionPays.Add("ms|Montserrat");
            ListeExtensionPays.Add("mt|Malta"); ListeExtensionPays.Add("mu|Mauritius"); ListeExtensionPays.Add("mv|Maldives");
            ListeExtensionPays.Add("mw|Malawi"); ListeExtensionPays.Add("mx|Mexico"); ListeExtensionPays.Add("my|Malaysia");
            ListeExtensionPays.Add("mz|Mozambique"); ListeExtensionPays.Add("na|Namibia"); ListeExtensionPays.Add("nc|New Caledonia");
            ListeExtensionPays.Add("ne|Niger"); ListeExtensionPays.Add("nf|Norfolk Island"); ListeExtensionPays.Add("ng|Nigeria");
            ListeExtensionPays.Add("ni|Nicaragua"); ListeExtensionPays.Add("nl|Netherlands"); ListeExtensionPays.Add("no|Norway");
            ListeExtensionPays.Add("np|Nepal"); ListeExtensionPays.Add("nr|Nauru"); ListeExtensionPays.Add("nu|Niue");
            ListeExtensionPays.Add("nz|New Zealand"); ListeExtensionPays.Add("om|Oman"); ListeExtensionPays.Add("pa|Panama");
            ListeExtensionPays.Add("pe|Peru"); ListeExtensionPays.Add("pf|French Polynesia"); ListeExtensionPays.Add("pg|Papua New Guinea");
            ListeExtensionPays.Add("ph|Philippines"); ListeExtensionPays.Add("pk|Pakistan"); ListeExtensionPays.Add("pl|Poland");
            ListeExtensionPays.Add("pm|Saint-Pierre and Miquelon"); ListeExtensionPays.Add("pn|Pitcairn Islands"); ListeExtensionPays.Add("pr|Puerto Rico");
            ListeExtensionPays.Add("ps|State of Palestine"); ListeExtensionPays.Add("pt|Portugal"); ListeExtensionPays.Add("pw|Palau");
            ListeExtensionPays.Add("py|Paraguay"); ListeExtensionPays.Add("qa|Qatar"); ListeExtensionPays.Add("re|Réunion");
            ListeExtensionPays.Add("ro|Romania"); ListeExtensionPays.Add("rs|Serbia"); ListeExtensionPays.Add("ru|Russia");
            ListeExtensionPays.Add("rw|Rwanda"); ListeExtensionPays.Add("sa|Saudi Arabia"); ListeExtensionPays.Add("sb|Solomon Islands");
            ListeExtensionPays.Add("sc|Seychelles"); ListeExtensionPays.Add("sd|Sudan"); ListeExtensionPays.Add("se|Sweden");
            ListeExtensionPays.Add("sg|Singapore"); ListeExtensionPays.Add("sh|Saint Helena"); ListeExtensionPays.Add("si|Slovenia");
            // This name contains a non-breaking space (U+00A0) between "Svalbard" and "and".
            // Extension compares whole strings exactly, so it finds "sj" only when the caller
            // passes that same character. A name typed with an ordinary space returns an empty
            // string.
            ListeExtensionPays.Add("sj|Svalbard\u00A0and Jan MayenIslands"); ListeExtensionPays.Add("sk|Slovakia"); ListeExtensionPays.Add("sl|Sierra Leone");
            ListeExtensionPays.Add("sm|San Marino"); ListeExtensionPays.Add("sn|Senegal"); ListeExtensionPays.Add("so|Somalia");
            ListeExtensionPays.Add("sr|Suriname"); ListeExtensionPays.Add("ss|South Sudan"); ListeExtensionPays.Add("st|São Tomé and Príncipe");
            ListeExtensionPays.Add("su|Soviet Union"); ListeExtensionPays.Add("ch|Switzerland"); ListeExtensionPays.Add("sv|El Salvador");
            ListeExtensionPays.Add("sx|Sint Maarten"); ListeExtensionPays.Add("sy|Syria"); ListeExtensionPays.Add("sz|Swaziland");
            ListeExtensionPays.Add("tc|Turks and Caicos Islands"); ListeExtensionPays.Add("td|Chad"); ListeExtensionPays.Add("tf|French Southern and Antarctic Lands");
            ListeExtensionPays.Add("tg|Togo"); ListeExtensionPays.Add("th|Thailand"); ListeExtensionPays.Add("tj|Tajikistan");
            ListeExtensionPays.Add("tk|Tokelau"); ListeExtensionPays.Add("tl|East Timor"); ListeExtensionPays.Add("tm|Turkmenistan");
            ListeExtensionPays.Add("tn|Tunisia"); ListeExtensionPays.Add("to|Tonga"); ListeExtensionPays.Add("tp|East Timor");
            ListeExtensionPays.Add("tr|Turkey"); ListeExtensionPays.Add("tt|Trinidad and Tobago"); ListeExtensionPays.Add("tv|Tuvalu");
            ListeExtensionPays.Add("tw|Taiwan"); ListeExtensionPays.Add("tz|Tanzania"); ListeExtensionPays.Add("ua|Ukraine");
            ListeExtensionPays.Add("ug|Uganda"); ListeExtensionPays.Add("uk|United Kingdom"); ListeExtensionPays.Add("us|United States of America");
            ListeExtensionPays.Add("uy|Uruguay"); ListeExtensionPays.Add("uz|Uzbekistan"); ListeExtensionPays.Add("va|Vatican City");
            ListeExtensionPays.Add("vc|Saint Vincent and the Grenadines"); ListeExtensionPays.Add("ve|Venezuela"); ListeExtensionPays.Add("ae|United Arab Emirates");
            ListeExtensionPays.Add("vi|United States Virgin Islands"); ListeExtensionPays.Add("vn|Vietnam"); ListeExtensionPays.Add("vu|Vanuatu");
            ListeExtensionPays.Add("wf|Wallis and Futuna"); ListeExtensionPays.Add("ws|Samoa"); ListeExtensionPays.Add("ye|Yemen");
            ListeExtensionPays.Add("yt|Mayotte"); ListeExtensionPays.Add("yu|Yugoslavia"); ListeExtensionPays.Add("za|South Africa");
            ListeExtensionPays.Add("zm|Zambia"); ListeExtensionPays.Add("zw|Zimbabwe");
        }
        /// <summary>
        /// Returns one name per entry, in table order and with any duplicate names kept. For
        /// example, "fr|France" yields "France". Both "gb|United Kingdom" and "uk|United Kingdom"
        /// contribute "United Kingdom", so the array holds that name twice.
        /// </summary>
        public string[] Pays()
        {
            string[] PaysName = new string[ListeExtensionPays.Count];
            for (int I = 0; I != ListeExtensionPays.Count; I++)
            {
                // Index 1 after splitting on '|' is the name part. For "cn|People's Republic of
                // China", Split gives ["cn", "People's Republic of China"].
                PaysName[I] = ListeExtensionPays[I].Split('|')[1];
            }
            // A new array is built on every call, so a caller can change the returned array
            // without affecting the table or later calls.
            return PaysName;
        }
        /// <summary>
        /// Scans the entries from the start and returns the code of the first entry whose name
        /// equals Pays. The match uses C# string ==, an ordinal and case-sensitive comparison, so
        /// "france" or "France " returns an empty string while "France" returns "fr". The scan is
        /// linear, so each call can split up to every entry in the table.
        /// </summary>
        public string Extension(string Pays)
        {
            foreach (string Item in ListeExtensionPays)
            {
                // When a name occurs more than once, the earlier entry wins. "United Kingdom"
                // returns "gb", never "uk", and "East Timor" returns "tl", never "tp". The
                // matching entry is split a second time to read its code at index 0.
                if (Item.Split('|')[1] == Pays)
                    return Item.Split('|')[0];
            }
            // An empty string means no entry matched. This also happens when Pays is null, because
            // == between a non-null name and null is false. Callers should test for an empty
            // result rather than expect an exception.
            return string.Empty;
        }

    }
}
