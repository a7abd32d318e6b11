/*
 * Sends one "broadcastWithName" call through JSONAPI, prints the reply's "result" entry, then
 * looks up the entry keyed by that result and prints every key and value of each hashtable in it.
 */
using System;
using com.ramblingwood.minecraft.jsonapi;
using System.Collections;

namespace Sample {
    class Program 
    {
        static void Main(string[] args)
        {
            JSONAPI api = new JSONAPI("localhost", 20059, "admin", "demo", "");
            ArrayList param = new ArrayList();
            param.Add("player_one");
            param.Add("test");
            var dic = api.call("broadcastWithName", param);
            Console.ReadLine();
            Console.WriteLine(dic["result"]);

            // Skips printing when that entry is missing or its text reads "null".
            if (dic[dic["result"]] != null && dic[dic["result"]].ToString() != "null")
            {
                foreach (Hashtable map in (ArrayList)dic[dic["result"]])
                {
                    foreach (object key in map.Keys)
                    {
                        Console.WriteLine(key + ":" + map[key]);
                    }
                }
            }

            Console.ReadLine();
        }
    }
}
