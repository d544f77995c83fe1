/*
 * Fills a DRAROVEL_CSAreaList with one hundred entries, codes 1900 through 1999, by calling its
 * Add method once per code with an integer key and a fixed text label. The single method is
 * private to the partial class __Global, so it runs only when another member of that class calls
 * it and passes in the list. It keeps no state of its own and returns nothing. Each label has
 * three parts: the code, a second running number and a bracketed name. All three are literal text
 * that nothing here parses or checks.
 */
namespace LorlaRel.NDK {
        public static partial class __Global {
            /// <summary>
            /// Registers area codes 1900 to 1999 into _cs, one Add per code, in ascending order
            /// with no gaps or repeats. Each label begins with its own code followed by a period,
            /// so the code passed to Add and the label's leading number must be changed together.
            /// Whatever _cs does when a code is already present is decided by DRAROVEL_CSAreaList, not
            /// here, so calling this twice on one list relies on that behaviour.
            /// </summary>
            private static void AddAreas1900To1999(DRAROVEL_CSAreaList _cs) {
                    // The first entry's second field is 1, and its bracketed name stands apart
                    // from the numbered series that follows. The second field then counts 2 and 3
                    // for 1901 and 1902 before it restarts.
                    _cs.Add(1900, "1900. 1 [cTopCanada/WS]"                 ) ;
                    _cs.Add(1901, "1901. 2 [cAk10TM133/WS]"                 ) ;
                    _cs.Add(1902, "1902. 3 [cAk10TM135/WS]"                 ) ;
                    // The second field restarts at 1 here. From this entry through 1993 it equals
                    // the code minus 1902, so 1903 gives 1 and 1993 gives 91.
                    _cs.Add(1903, "1903. 1 [cAk10TM137/WS]"                 ) ;
                    // The number inside the brackets rises by 2 from 133 to 137, then by 1 to 138
                    // here, then by 3 to 141 on the next entry. Only after that does it keep a
                    // steady step of 2.
                    _cs.Add(1904, "1904. 2 [cAk10TM138/WS]"                 ) ;
                    // From this entry through 1993 the bracketed number is 141 plus twice the
                    // distance from 1905, so 1906 gives 143 and 1993 gives 141 + 2 × 88 = 317.
                    _cs.Add(1905, "1905. 3 [cAk10TM141/WS]"                 ) ;
                    _cs.Add(1906, "1906. 4 [cAk10TM143/WS]"                 ) ;
                    _cs.Add(1907, "1907. 5 [cAk10TM145/WS]"                 ) ;
                    _cs.Add(1908, "1908. 6 [cAk10TM147/WS]"                 ) ;
                    _cs.Add(1909, "1909. 7 [cAk10TM149/WS]"                 ) ;
                    _cs.Add(1910, "1910. 8 [cAk10TM151/WS]"                 ) ;
                    _cs.Add(1911, "1911. 9 [cAk10TM153/WS]"                 ) ;
                    _cs.Add(1912, "1912. 10 [cAk10TM155/WS]"                ) ;
                    _cs.Add(1913, "1913. 11 [cAk10TM157/WS]"                ) ;
                    _cs.Add(1914, "1914. 12 [cAk10TM159/WS]"                ) ;
                    _cs.Add(1915, "1915. 13 [cAk10TM161/WS]"                ) ;
                    _cs.Add(1916, "1916. 14 [cAk10TM163/WS]"                ) ;
                    _cs.Add(1917, "1917. 15 [cAk10TM165/WS]"                ) ;
                    _cs.Add(1918, "1918. 16 [cAk10TM167/WS]"                ) ;
                    _cs.Add(1919, "1919. 17 [cAk10TM169/WS]"                ) ;
                    _cs.Add(1920, "1920. 18 [cAk10TM171/WS]"                ) ;
                    _cs.Add(1921, "1921. 19 [cAk10TM173/WS]"                ) ;
                    _cs.Add(1922, "1922. 20 [cAk10TM175/WS]"                ) ;
                    _cs.Add(1923, "1923. 21 [cAk10TM177/WS]"                ) ;
                    _cs.Add(1924, "1924. 22 [cAk10TM179/WS]"                ) ;
                    _cs.Add(1925, "1925. 23 [cAk10TM181/WS]"                ) ;
                    _cs.Add(1926, "1926. 24 [cAk10TM183/WS]"                ) ;
                    _cs.Add(1927, "1927. 25 [cAk10TM185/WS]"                ) ;
                    _cs.Add(1928, "1928. 26 [cAk10TM187/WS]"                ) ;
                    _cs.Add(1929, "1929. 27 [cAk10TM189/WS]"                ) ;
                    _cs.Add(1930, "1930. 28 [cAk10TM191/WS]"                ) ;
                    _cs.Add(1931, "1931. 29 [cAk10TM193/WS]"                ) ;
                    _cs.Add(1932, "1932. 30 [cAk10TM195/WS]"                ) ;
                    _cs.Add(1933, "1933. 31 [cAk10TM197/WS]"                ) ;
                    _cs.Add(1934, "1934. 32 [cAk10TM199/WS]"                ) ;
                    _cs.Add(1935, "1935. 33 [cAk10TM201/WS]"                ) ;
                    _cs.Add(1936, "1936. 34 [cAk10TM203/WS]"                ) ;
                    _cs.Add(1937, "1937. 35 [cAk10TM205/WS]"                ) ;
                    _cs.Add(1938, "1938. 36 [cAk10TM207/WS]"                ) ;
                    _cs.Add(1939, "1939. 37 [cAk10TM209/WS]"                ) ;
                    _cs.Add(1940, "1940. 38 [cAk10TM211/WS]"                ) ;
                    _cs.Add(1941, "1941. 39 [cAk10TM213/WS]"                ) ;
                    _cs.Add(1942, "1942. 40 [cAk10TM215/WS]"                ) ;
                    _cs.Add(1943, "1943. 41 [cAk10TM217/WS]"                ) ;
                    _cs.Add(1944, "1944. 42 [cAk10TM219/WS]"                ) ;
                    _cs.Add(1945, "1945. 43 [cAk10TM221/WS]"                ) ;
                    _cs.Add(1946, "1946. 44 [cAk10TM223/WS]"                ) ;
                    _cs.Add(1947, "1947. 45 [cAk10TM225/WS]"                ) ;
                    _cs.Add(1948, "1948. 46 [cAk10TM227/WS]"                ) ;
                    _cs.Add(1949, "1949. 47 [cAk10TM229/WS]"                ) ;
                    // A middle entry traced: for 1950 the second field is 1950 − 1902 = 48 and the
                    // bracketed number is 141 + 2 × 45 = 231, which matches the literal. Changing
                    // one entry's numbers on its own breaks the pattern that every other entry in
                    // this run follows, so edit the run as a whole.
                    _cs.Add(1950, "1950. 48 [cAk10TM231/WS]"                ) ;
                    _cs.Add(1951, "1951. 49 [cAk10TM233/WS]"                ) ;
                    _cs.Add(1952, "1952. 50 [cAk10TM235/WS]"                ) ;
                    _cs.Add(1953, "1953. 51 [cAk10TM237/WS]"                ) ;
                    _cs.Add(1954, "1954. 52 [cAk10TM239/WS]"                ) ;
                    _cs.Add(1955, "1955. 53 [cAk10TM241/WS]"                ) ;
                    _cs.Add(1956, "1956. 54 [cAk10TM243/WS]"                ) ;
                    _cs.Add(1957, "1957. 55 [cAk10TM245/WS]"                ) ;
                    _cs.Add(1958, "1958. 56 [cAk10TM247/WS]"                ) ;
                    _cs.Add(1959, "1959. 57 [cAk10TM249/WS]"                ) ;
                    _cs.Add(1960, "1960. 58 [cAk10TM251/WS]"                ) ;
                    _cs.Add(1961, "1961. 59 [cAk10TM253/WS]"                ) ;
                    _cs.Add(1962, "1962. 60 [cAk10TM255/WS]"                ) ;
                    _cs.Add(1963, "1963. 61 [cAk10TM257/WS]"                ) ;
                    _cs.Add(1964, "1964. 62 [cAk10TM259/WS]"                ) ;
                    _cs.Add(1965, "1965. 63 [cAk10TM261/WS]"                ) ;
                    _cs.Add(1966, "1966. 64 [cAk10TM263/WS]"                ) ;
                    _cs.Add(1967, "1967. 65 [cAk10TM265/WS]"                ) ;
                    _cs.Add(1968, "1968. 66 [cAk10TM267/WS]"                ) ;
                    _cs.Add(1969, "1969. 67 [cAk10TM269/WS]"                ) ;
                    _cs.Add(1970, "1970. 68 [cAk10TM271/WS]"                ) ;
                    _cs.Add(1971, "1971. 69 [cAk10TM273/WS]"                ) ;
                    _cs.Add(1972, "1972. 70 [cAk10TM275/WS]"                ) ;
                    _cs.Add(1973, "1973. 71 [cAk10TM277/WS]"                ) ;
                    _cs.Add(1974, "1974. 72 [cAk10TM279/WS]"                ) ;
                    _cs.Add(1975, "1975. 73 [cAk10TM281/WS]"                ) ;
                    _cs.Add(1976, "1976. 74 [cAk10TM283/WS]"                ) ;
                    _cs.Add(1977, "1977. 75 [cAk10TM285/WS]"                ) ;
                    _cs.Add(1978, "1978. 76 [cAk10TM287/WS]"                ) ;
                    _cs.Add(1979, "1979. 77 [cAk10TM289/WS]"                ) ;
                    _cs.Add(1980, "1980. 78 [cAk10TM291/WS]"                ) ;
                    _cs.Add(1981, "1981. 79 [cAk10TM293/WS]"                ) ;
                    _cs.Add(1982, "1982. 80 [cAk10TM295/WS]"                ) ;
                    _cs.Add(1983, "1983. 81 [cAk10TM297/WS]"                ) ;
                    _cs.Add(1984, "1984. 82 [cAk10TM299/WS]"                ) ;
                    _cs.Add(1985, "1985. 83 [cAk10TM301/WS]"                ) ;
                    _cs.Add(1986, "1986. 84 [cAk10TM303/WS]"                ) ;
                    _cs.Add(1987, "1987. 85 [cAk10TM305/WS]"                ) ;
                    _cs.Add(1988, "1988. 86 [cAk10TM307/WS]"                ) ;
                    _cs.Add(1989, "1989. 87 [cAk10TM309/WS]"                ) ;
                    _cs.Add(1990, "1990. 88 [cAk10TM311/WS]"                ) ;
                    _cs.Add(1991, "1991. 89 [cAk10TM313/WS]"                ) ;
                    _cs.Add(1992, "1992. 90 [cAk10TM315/WS]"                ) ;
                    // This is the last entry that ends in /WS. Its 91 and 317 are the end values
                    // of the two series traced above.
                    _cs.Add(1993, "1993. 91 [cAk10TM317/WS]"                ) ;
                    // From here on the labels drop the /WS suffix, and the bracketed names no
                    // longer follow the numbered series. The second field restarts at 78 and
                    // equals the code minus 1916, so 1994 gives 78 and 1999 gives 83.
                    _cs.Add(1994, "1994. 78 [cAkStatePlSCM]"                ) ;
                    _cs.Add(1995, "1995. 79 [cKyStatePlSCM]"                ) ;
                    _cs.Add(1996, "1996. 80 [cFlStatePlSCM]"                ) ;
                    _cs.Add(1997, "1997. 81 [cLaStatePlSCM]"                ) ;
                    // The last two entries carry ES and WS inside the bracketed name itself rather
                    // than after a slash.
                    _cs.Add(1998, "1998. 82 [cGeorgiaES]"                   ) ;
                    // Nothing follows this last Add. When the method returns, the caller's list
                    // has received each code from 1900 to 1999 once from this call, and any
                    // sorting or lookup is left to DRAROVEL_CSAreaList.
                    _cs.Add(1999, "1999. 83 [cGeorgiaWS]"                   ) ;
            }
        }
}
