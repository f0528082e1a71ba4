/*
 * Holds one calibration record as a set of text fields, each starting as "NULL", and turns the
 * fields that have been set into three outputs: a SQL column list with a matching value list, a
 * DEF listing of field codes one per line, and a single separator-delimited export record. Setters
 * normalise input once, at assignment, through extension helpers for number formatting, date,
 * integer and timestamp conversion, and Truncate, so format and separator settings must be
 * assigned before the values they apply to. Getters report a stored "-9999" as "NULL", and every
 * output method skips a field whose getter returns "NULL". SetFieldsAndValues, GetDefFileContents
 * and Serialize walk the fields in the same non-numeric order. All three get the asset references
 * from CountUniqueAssetReferences, which drops repeated reference values, so DEF line k names the
 * kth field of the export record.
 */
namespace Selmetra.MetrLink
{
    using Selmetra.XCal.ExtensionMethods;
    using System;
    using System.Text;

    /// <summary>
    /// A mutable holder for one record. Callers set DecimalSeparator and the format properties
    /// first, then assign field values, then call SetFieldsAndValues before reading Fields and
    /// Values; GetDefFileContents and Serialize can be called at any time. Nothing here resets a
    /// field, so an instance keeps whatever was last assigned and outputs it on every later call.
    /// </summary>
    internal class CalRecord
    {
        #region Private Data Members
        // Global Separator Character
        private char decimalSeparator = '.';

        // Standard Field Formats.
        private string c2309Format = "0.00";
        /// <summary>
        /// Each format starts as "0.00" and is read only by its matching numeric setter, at the
        /// moment a value is assigned. Changing a format afterwards leaves values already stored
        /// exactly as they were formatted.
        /// </summary>
        private string c2310Format = "0.00";
        private string c2311Format = "0.00";
        private string c2312Format = "0.00";
        private string c2315Format = "0.00";
        private string c2317Format = "0.00";
        private string c2324Format = "0.00";
        private string c2328Format = "0.00";
        /// <summary>
        /// The c2375 to c2379 formats pair with setters that pass 12 and 2 to Truncate after
        /// formatting, the same pair C2309 uses.
        /// </summary>
        private string c2375Format = "0.00";
        private string c2376Format = "0.00";
        private string c2377Format = "0.00";
        private string c2378Format = "0.00";
        private string c2379Format = "0.00";
        /// <summary>
        /// c2386 and c2387 feed setters that pass 5 and 1 to Truncate, while c2388 to c2392
        /// alternate between 9, 2 and 7, 2, starting and ending with 9, 2.
        /// </summary>
        private string c2386Format = "0.00";
        private string c2387Format = "0.00";
        private string c2388Format = "0.00";
        private string c2389Format = "0.00";
        private string c2390Format = "0.00";
        private string c2391Format = "0.00";
        private string c2392Format = "0.00";

        /// <summary>
        /// Every value field starts as the literal text "NULL", the same marker the output methods
        /// compare getters against. A field that is never assigned therefore adds nothing to the
        /// SQL lists, the DEF list or the export record.
        /// </summary>
        private string c2301 = "NULL";
        private string c2302 = "NULL";
        private string c2303 = "NULL";
        private string c2304 = "NULL";
        private string c2306 = "NULL";
        private string c2307 = "NULL";
        private string c2309 = "NULL";
        private string c2310 = "NULL";
        private string c2311 = "NULL";
        private string c2312 = "NULL";
        private string c2313 = "NULL";
        private string c2314 = "NULL";
        private string c2316 = "NULL";
        private string c2320 = "NULL";
        private string c2321 = "NULL";
        private string c2322 = "NULL";
        private string c2323 = "NULL";
        private string c2324 = "NULL";
        private string c2326 = "NULL";
        private string c2327 = "NULL";
        private string c2328 = "NULL";
        private string c2329 = "NULL";
        private string c2330 = "NULL";
        private string c2331 = "NULL";
        private string c2332 = "NULL";
        private string c2333 = "NULL";
        private string c2334 = "NULL";
        private string c2335 = "NULL";
        private string c2336 = "NULL";
        private string c2337 = "NULL";
        private string c2338 = "NULL";
        private string c2339 = "NULL";
        private string c2341 = "NULL";
        /// <summary>
        /// Declaration order has no effect on output. The three output methods use their own fixed
        /// order, which places 2362, 2308, 2315, 2342 and 2343 right after the asset references
        /// rather than in numeric sequence.
        /// </summary>
        private string c2362 = "NULL";
        private string c2308 = "NULL";
        private string c2315 = "NULL";
        private string c2342 = "NULL";
        private string c2343 = "NULL";
        private string c2317 = "NULL";
        private string c2318 = "NULL";
        private string c2319 = "NULL";
        private string c2325 = "NULL";
        private string c2350 = "NULL";
        private string c2351 = "NULL";
        private string c2352 = "NULL";
        private string c2353 = "NULL";
        private string c2354 = "NULL";
        private string c2355 = "NULL";
        private string c2356 = "NULL";
        private string c2357 = "NULL";
        private string c2358 = "NULL";
        private string c2359 = "NULL";
        private string c2360 = "NULL";
        private string c2361 = "NULL";
        private string c2363 = "NULL";
        /// <summary>
        /// cdsrc, cPublish and combine are written under their own names, "Cdsrc", "CPublish" and
        /// "Combine", both as SQL column names and as DEF lines, instead of a numeric code.
        /// </summary>
        private string cdsrc = "NULL";
        private string cPublish = "NULL";
        private string c2381 = "NULL";
        private string c2382 = "NULL";
        private string c2364 = "NULL";
        private string c2365 = "NULL";
        private string c2366 = "NULL";
        private string c2367 = "NULL";
        private string c2368 = "NULL";
        private string c2369 = "NULL";
        private string c2370 = "NULL";
        private string c2371 = "NULL";
        private string c2372 = "NULL";
        private string c2373 = "NULL";
        private string c2374 = "NULL";
        private string c2375 = "NULL";
        private string c2376 = "NULL";
        private string c2377 = "NULL";
        private string c2378 = "NULL";
        private string c2379 = "NULL";
        private string c2380 = "NULL";
        private string c2383 = "NULL";
        private string c2384 = "NULL";
        private string c2385 = "NULL";
        private string c2344 = "NULL";
        private string c2345 = "NULL";
        private string c2346 = "NULL";
        private string c2347 = "NULL";
        private string c2386 = "NULL";
        private string c2387 = "NULL";
        private string c2388 = "NULL";
        private string c2389 = "NULL";
        private string c2390 = "NULL";
        private string c2391 = "NULL";
        private string c2392 = "NULL";
        private string c2393 = "NULL";
        private string c2394 = "NULL";
        private string c2395 = "NULL";
        private string c2396 = "NULL";
        private string combine = "NULL";

        /// <summary>
        /// The DUT asset number is kept apart from the ten references. It is always the first field
        /// of the export record and always the first DEF line, and it maps to column I4201 in the
        /// SQL list.
        /// </summary>
        private string assetNumberDUT = "NULL";
        /// <summary>
        /// The ten reference slots are never written out one by one. CountUniqueAssetReferences
        /// merges them in slot order into one list without repeated values, and all three outputs
        /// use that merged list.
        /// </summary>
        private string assetNumberRef1 = "NULL";
        private string assetNumberRef2 = "NULL";
        private string assetNumberRef3 = "NULL";
        private string assetNumberRef4 = "NULL";
        private string assetNumberRef5 = "NULL";
        private string assetNumberRef6 = "NULL";
        private string assetNumberRef7 = "NULL";
        private string assetNumberRef8 = "NULL";
        private string assetNumberRef9 = "NULL";
        private string assetNumberRef10 = "NULL";

        /// <summary>
        /// fields and values hold the lists built by the last successful SetFieldsAndValues call.
        /// They stay empty until that call runs, and later property changes do not reach them until
        /// it is called again.
        /// </summary>
        private string fields = string.Empty;
        private string values = string.Empty;

        #endregion

        #region Internal Properties

        /// <summary>
        /// Sets the Formatting character that will be used to format Decimal Numbers.
        /// </summary>
        internal char DecimalSeparator { set { decimalSeparator = value; } }

        /// <summary>
        /// Sets the format used for standard field c2309.
        /// </summary>
        internal string C2309Format { set { c2309Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2310.
        /// </summary>
        internal string C2310Format { set { c2310Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2311.
        /// </summary>
        internal string C2311Format { set { c2311Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2312.
        /// </summary>
        internal string C2312Format { set { c2312Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2315.
        /// </summary>
        internal string C2315Format { set { c2315Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2317.
        /// </summary>
        internal string C2317Format { set { c2317Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2324.
        /// </summary>
        internal string C2324Format { set { c2324Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2328.
        /// </summary>
        internal string C2328Format { set { c2328Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2375.
        /// </summary>
        internal string C2375Format { set { c2375Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2376.
        /// </summary>
        internal string C2376Format { set { c2376Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2377.
        /// </summary>
        internal string C2377Format { set { c2377Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2378.
        /// </summary>
        internal string C2378Format { set { c2378Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2379.
        /// </summary>
        internal string C2379Format { set { c2379Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2386.
        /// </summary>
        internal string C2386Format { set { c2386Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2387.
        /// </summary>
        internal string C2387Format { set { c2387Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2388.
        /// </summary>
        internal string C2388Format { set { c2388Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2389.
        /// </summary>
        internal string C2389Format { set { c2389Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2390.
        /// </summary>
        internal string C2390Format { set { c2390Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2391.
        /// </summary>
        internal string C2391Format { set { c2391Format = value; } }

        /// <summary>
        /// Sets the format used for standard field c2392.
        /// </summary>
        internal string C2392Format { set { c2392Format = value; } }

        /// <summary>
        /// Property to manage C2301
        /// </summary>
        internal string C2301
        {
            // The getter compares the stored text with "-9999" and reports it as "NULL". Every
            // output method tests the getter, not the field, so such a value is skipped exactly
            // like one never assigned.
            get { return c2301 == "-9999" ? "NULL" : c2301; }
            // C4PToMBDate runs once, when the value is assigned, and only its result is stored;
            // the raw argument is not kept anywhere, so it cannot be converted again later.
            set { c2301 = value.C4PToMBDate(); }
        }

        /// <summary>
        /// Property to manage C2302
        /// </summary>
        internal string C2302
        {
            // For example, if C2302 is assigned and HandleInteger returns "-9999", this getter
            // reads "NULL", and SetFieldsAndValues, GetDefFileContents and Serialize all leave
            // 2302 out.
            get { return c2302 == "-9999" ? "NULL" : c2302; }
            // HandleInteger is applied at assignment. The same helper serves C2304, C2332, C2339,
            // C2362, C2350 to C2353, C2383 and C2344 to C2347.
            set { c2302 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2303
        /// </summary>
        internal string C2303
        {
            get { return c2303 == "-9999" ? "NULL" : c2303; }
            // This setter uses the same assignment-time date conversion as C2301. The date fields
            // are C2301, C2303, C2306, C2316, C2342, C2371 to C2374 and C2380.
            set { c2303 = value.C4PToMBDate(); }
        }

        /// <summary>
        /// Property to manage C2304
        /// </summary>
        internal string C2304
        {
            get { return c2304 == "-9999" ? "NULL" : c2304; }
            // The value is converted when it is set; reading C2304 returns the converted text,
            // which the outputs append without further change.
            set { c2304 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2306
        /// </summary>
        internal string C2306
        {
            get { return c2306 == "-9999" ? "NULL" : c2306; }
            // After conversion the value is stored as text. 2306 is written right after 2304 in
            // every output, because 2305 has no field in this class.
            set { c2306 = value.C4PToMBDate(); }
        }

        /// <summary>
        /// Property to manage C2307
        /// </summary>
        internal string C2307
        {
            get { return c2307 == "-9999" ? "NULL" : c2307; }
            // Truncate is given 20 here. Whatever it returns is stored, and that stored text is
            // what the SQL value list and the export record receive.
            set { c2307 = value.Truncate(20); }
        }

        /// <summary>
        /// Property to manage C2309
        /// </summary>
        internal string C2309
        {
            get { return c2309 == "-9999" ? "NULL" : c2309; }
            // Formatting uses c2309Format and decimalSeparator as they are at this moment, so
            // C2309Format and DecimalSeparator must be set first. The formatted text then goes
            // through the two-argument Truncate with 12 and 2.
            set { c2309 = value.FormatNumber(c2309Format, decimalSeparator).Truncate(12, 2); }
        }

        /// <summary>
        /// Property to manage C2310
        /// </summary>
        internal string C2310
        {
            get { return c2310 == "-9999" ? "NULL" : c2310; }
            // This setter uses c2310Format, which defaults to "0.00", and the current
            // decimalSeparator, then Truncate with 5 and 1. A later change to C2310Format does not
            // reformat the value already stored.
            set { c2310 = value.FormatNumber(c2310Format, decimalSeparator).Truncate(5, 1); }
        }

        /// <summary>
        /// Property to manage C2311
        /// </summary>
        internal string C2311
        {
            get { return c2311 == "-9999" ? "NULL" : c2311; }
            // C2311 and C2312 share the same Truncate arguments, 6 and 2, but each has its own
            // format field. Setting C2311Format does not affect C2312.
            set { c2311 = value.FormatNumber(c2311Format, decimalSeparator).Truncate(6, 2); }
        }

        /// <summary>
        /// Property to manage C2312
        /// </summary>
        internal string C2312
        {
            get { return c2312 == "-9999" ? "NULL" : c2312; }
            // The stored text is final once this setter returns. The output methods append it as
            // is, so any difference in decimal separator between records comes from the separator
            // in force when each value was set.
            set { c2312 = value.FormatNumber(c2312Format, decimalSeparator).Truncate(6, 2); }
        }

        /// <summary>
        /// Property to manage C2313
        /// </summary>
        internal string C2313
        {
            get { return c2313 == "-9999" ? "NULL" : c2313; }
            // Plain text fields such as this one get no formatting, only the Truncate call shown,
            // applied on assignment.
            set { c2313 = value.Truncate(15); }
        }

        /// <summary>
        /// Property to manage C2314
        /// </summary>
        internal string C2314
        {
            get { return c2314 == "-9999" ? "NULL" : c2314; }
            // C2314, C2336, C2338 and C2396 all pass 16 to Truncate. The argument differs from
            // field to field and is not shared through any setting.
            set { c2314 = value.Truncate(16); }
        }

        /// <summary>
        /// Property to manage C2316
        /// </summary>
        internal string C2316
        {
            get { return c2316 == "-9999" ? "NULL" : c2316; }
            // 2316 follows 2314 in all three outputs, because 2315 is moved to after the asset
            // references.
            set { c2316 = value.C4PToMBDate(); }
        }

        /// <summary>
        /// Property to manage C2320
        /// </summary>
        internal string C2320
        {
            get { return c2320 == "-9999" ? "NULL" : c2320; }
            // C2320 and C2385 both pass 128 to Truncate.
            set { c2320 = value.Truncate(128); }
        }

        /// <summary>
        /// Property to manage C2321
        /// </summary>
        internal string C2321
        {
            get { return c2321 == "-9999" ? "NULL" : c2321; }
            // The result of Truncate(55) is stored, so reading the property back can differ from
            // the value assigned.
            set { c2321 = value.Truncate(55); }
        }

        /// <summary>
        /// Property to manage C2322
        /// </summary>
        internal string C2322
        {
            get { return c2322 == "-9999" ? "NULL" : c2322; }
            // Several fields pass 1 to Truncate: C2322, C2323, C2331, C2319, C2325, C2363, C2382,
            // C2393 and C2394.
            set { c2322 = value.Truncate(1); }
        }

        /// <summary>
        /// Property to manage C2323
        /// </summary>
        internal string C2323
        {
            get { return c2323 == "-9999" ? "NULL" : c2323; }
            // 2323 is written immediately after 2322 in every output when both are set. When one
            // is unset, the other simply moves up a position in the export record.
            set { c2323 = value.Truncate(1); }
        }

        /// <summary>
        /// Property to manage C2324
        /// </summary>
        internal string C2324
        {
            get { return c2324 == "-9999" ? "NULL" : c2324; }
            // 2324 uses its own format, c2324Format, and passes 5 and 1 to Truncate, like C2310,
            // C2328, C2315, C2317, C2386 and C2387.
            set { c2324 = value.FormatNumber(c2324Format, decimalSeparator).Truncate(5, 1); }
        }

        /// <summary>
        /// Property to manage C2326
        /// </summary>
        internal string C2326
        {
            get { return c2326 == "-9999" ? "NULL" : c2326; }
            // C2326 and C2329 both pass 44 to Truncate. In every output they are separated by 2327
            // and 2328.
            set { c2326 = value.Truncate(44); }
        }

        /// <summary>
        /// Property to manage C2327
        /// </summary>
        internal string C2327
        {
            get { return c2327 == "-9999" ? "NULL" : c2327; }
            // This field, like C2307, passes 20 to Truncate.
            set { c2327 = value.Truncate(20); }
        }

        /// <summary>
        /// Property to manage C2328
        /// </summary>
        internal string C2328
        {
            get { return c2328 == "-9999" ? "NULL" : c2328; }
            // Set C2328Format and DecimalSeparator before this property; the format is read only
            // here, during assignment.
            set { c2328 = value.FormatNumber(c2328Format, decimalSeparator).Truncate(5, 1); }
        }

        /// <summary>
        /// Property to manage C2329
        /// </summary>
        internal string C2329
        {
            get { return c2329 == "-9999" ? "NULL" : c2329; }
            // 2329 keeps its numeric position in all three outputs, after 2328 and before 2330.
            set { c2329 = value.Truncate(44); }
        }

        /// <summary>
        /// Property to manage C2330
        /// </summary>
        internal string C2330
        {
            get { return c2330 == "-9999" ? "NULL" : c2330; }
            // C2330, C2308 and C2395 pass 10 to Truncate.
            set { c2330 = value.Truncate(10); }
        }

        /// <summary>
        /// Property to manage C2331
        /// </summary>
        internal string C2331
        {
            get { return c2331 == "-9999" ? "NULL" : c2331; }
            // The stored result of Truncate(1) is compared against "NULL" by the output methods
            // like any other field.
            set { c2331 = value.Truncate(1); }
        }

        /// <summary>
        /// Property to manage C2332
        /// </summary>
        internal string C2332
        {
            get { return c2332 == "-9999" ? "NULL" : c2332; }
            // The integer conversion runs at assignment; the output methods never call
            // HandleInteger again.
            set { c2332 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2333
        /// </summary>
        internal string C2333
        {
            get { return c2333 == "-9999" ? "NULL" : c2333; }
            // C2333, C2334, C2343 and C2381 pass 8 to Truncate.
            set { c2333 = value.Truncate(8); }
        }

        /// <summary>
        /// Property to manage C2334
        /// </summary>
        internal string C2334
        {
            get { return c2334 == "-9999" ? "NULL" : c2334; }
            // 2334 is written directly before 2335 in every output when both are set.
            set { c2334 = value.Truncate(8); }
        }

        /// <summary>
        /// Property to manage C2335
        /// </summary>
        internal string C2335
        {
            get { return c2335 == "-9999" ? "NULL" : c2335; }
            // HandleTimeStamp is used only by C2335 and C2337. Its result is stored and later
            // emitted unchanged.
            set { c2335 = value.HandleTimeStamp(); }
        }

        /// <summary>
        /// Property to manage C2336
        /// </summary>
        internal string C2336
        {
            get { return c2336 == "-9999" ? "NULL" : c2336; }
            // 2336 sits between the two timestamp fields, 2335 and 2337, in the output order.
            set { c2336 = value.Truncate(16); }
        }

        /// <summary>
        /// Property to manage C2337
        /// </summary>
        internal string C2337
        {
            get { return c2337 == "-9999" ? "NULL" : c2337; }
            // This is the second timestamp field. It goes through the same helper as C2335 at the
            // moment of assignment.
            set { c2337 = value.HandleTimeStamp(); }
        }

        /// <summary>
        /// Property to manage C2338
        /// </summary>
        internal string C2338
        {
            get { return c2338 == "-9999" ? "NULL" : c2338; }
            // 2338 is written after 2337 and before 2339.
            set { c2338 = value.Truncate(16); }
        }

        /// <summary>
        /// Property to manage C2339
        /// </summary>
        internal string C2339
        {
            get { return c2339 == "-9999" ? "NULL" : c2339; }
            // The result of HandleInteger is stored; if that result is "-9999", the getter turns
            // it into "NULL" and 2339 is skipped.
            set { c2339 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2341
        /// </summary>
        internal string C2341
        {
            get { return c2341 == "-9999" ? "NULL" : c2341; }
            // Truncate is given 254 here. 2341 is the last single field before the merged asset
            // references in SetFieldsAndValues, GetDefFileContents and Serialize.
            set { c2341 = value.Truncate(254); }
        }

        /// <summary>
        /// Properties to manage the DUT asset number and Asset References 1 - 10
        /// </summary>
        internal string AssetNumberDUT
        {
            // Serialize appends this getter without a "NULL" test, so an unassigned DUT puts the
            // literal text NULL at the start of the record. SetFieldsAndValues, by contrast, omits
            // column I4201 when this getter returns "NULL".
            get { return assetNumberDUT == "-9999" ? "NULL" : assetNumberDUT; }
            // All eleven asset fields, the DUT and Ref1 to Ref10, pass 60 to Truncate when
            // assigned.
            set { assetNumberDUT = value.Truncate(60); }
        }

        /// <summary>
        /// Ref1 is added by CountUniqueAssetReferences without a duplicate test, since nothing
        /// comes before it. If Ref1 reads "NULL", the first later slot that is set takes first
        /// place in the merged list.
        /// </summary>
        internal string AssetNumberRef1
        {
            get { return assetNumberRef1 == "-9999" ? "NULL" : assetNumberRef1; }
            set { assetNumberRef1 = value.Truncate(60); }
        }

        /// <summary>
        /// Ref2 to Ref10 are added only when their text does not already appear as a whole entry
        /// among the slots before them, so slot order decides which copy of a repeated value is
        /// kept.
        /// </summary>
        internal string AssetNumberRef2
        {
            get { return assetNumberRef2 == "-9999" ? "NULL" : assetNumberRef2; }
            set { assetNumberRef2 = value.Truncate(60); }
        }

        /// <summary>
        /// A slot reading "NULL", or holding "-9999", is skipped without leaving a gap. Later slots
        /// move up, so C2340 column numbers follow the merged position, not the slot number.
        /// </summary>
        internal string AssetNumberRef3
        {
            get { return assetNumberRef3 == "-9999" ? "NULL" : assetNumberRef3; }
            set { assetNumberRef3 = value.Truncate(60); }
        }

        /// <summary>
        /// Ref4 is compared only with the entries already kept from Ref1 to Ref3, not with any
        /// later slot.
        /// </summary>
        internal string AssetNumberRef4
        {
            get { return assetNumberRef4 == "-9999" ? "NULL" : assetNumberRef4; }
            set { assetNumberRef4 = value.Truncate(60); }
        }

        /// <summary>
        /// Each reference property is read twice inside CountUniqueAssetReferences, once for the
        /// "NULL" test and once for the duplicate search and append; both reads apply the "-9999"
        /// mapping.
        /// </summary>
        internal string AssetNumberRef5
        {
            get { return assetNumberRef5 == "-9999" ? "NULL" : assetNumberRef5; }
            set { assetNumberRef5 = value.Truncate(60); }
        }

        /// <summary>
        /// A value repeated across slots produces one DEF 2340 line, one export entry and one SQL
        /// column.
        /// </summary>
        internal string AssetNumberRef6
        {
            get { return assetNumberRef6 == "-9999" ? "NULL" : assetNumberRef6; }
            set { assetNumberRef6 = value.Truncate(60); }
        }

        /// <summary>
        /// References are recomputed from these properties on every output call, so changing Ref7
        /// after SetFieldsAndValues affects a later Serialize but not the stored Values.
        /// </summary>
        internal string AssetNumberRef7
        {
            get { return assetNumberRef7 == "-9999" ? "NULL" : assetNumberRef7; }
            set { assetNumberRef7 = value.Truncate(60); }
        }

        /// <summary>
        /// Ref8 takes part in the same ordered, duplicate-free merge as the other slots.
        /// </summary>
        internal string AssetNumberRef8
        {
            get { return assetNumberRef8 == "-9999" ? "NULL" : assetNumberRef8; }
            set { assetNumberRef8 = value.Truncate(60); }
        }

        /// <summary>
        /// When the earlier slots hold other values, Ref9 is written as the ninth entry only if all
        /// eight of those values differ.
        /// </summary>
        internal string AssetNumberRef9
        {
            get { return assetNumberRef9 == "-9999" ? "NULL" : assetNumberRef9; }
            set { assetNumberRef9 = value.Truncate(60); }
        }

        /// <summary>
        /// Ref10 is the last slot tested, so the merged list holds between zero and ten entries,
        /// giving at most ten 2340 DEF lines and ten C2340_ columns.
        /// </summary>
        internal string AssetNumberRef10
        {
            get { return assetNumberRef10 == "-9999" ? "NULL" : assetNumberRef10; }
            set { assetNumberRef10 = value.Truncate(60); }
        }

        /// <summary>
        /// Property to manage C2362
        /// </summary>
        internal string C2362
        {
            get { return c2362 == "-9999" ? "NULL" : c2362; }
            // 2362 is the first field after the merged asset references in all three outputs.
            set { c2362 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2308
        /// </summary>
        internal string C2308
        {
            get { return c2308 == "-9999" ? "NULL" : c2308; }
            // 2308 is written after 2362, not in numeric order between 2307 and 2309.
            set { c2308 = value.Truncate(10); }
        }

        /// <summary>
        /// Property to manage C2315
        /// </summary>
        internal string C2315
        {
            get { return c2315 == "-9999" ? "NULL" : c2315; }
            // Set C2315Format before this property. Its value is written after 2308 and before
            // 2342, after the references rather than next to 2314 and 2316.
            set { c2315 = value.FormatNumber(c2315Format, decimalSeparator).Truncate(5, 1); }
        }

        /// <summary>
        /// Property to manage C2342
        /// </summary>
        internal string C2342
        {
            get { return c2342 == "-9999" ? "NULL" : c2342; }
            // This date field is converted on assignment, like C2301; in the output it follows
            // 2315.
            set { c2342 = value.C4PToMBDate(); }
        }

        /// <summary>
        /// Property to manage C2343
        /// </summary>
        internal string C2343
        {
            get { return c2343 == "-9999" ? "NULL" : c2343; }
            // 2343 follows 2342 and comes before 2317 in every output.
            set { c2343 = value.Truncate(8); }
        }

        /// <summary>
        /// Property to manage C2317
        /// </summary>
        internal string C2317
        {
            get { return c2317 == "-9999" ? "NULL" : c2317; }
            // 2317 uses c2317Format and Truncate with 5 and 1. It is written late, after 2343,
            // rather than next to 2316.
            set { c2317 = value.FormatNumber(c2317Format, decimalSeparator).Truncate(5, 1); }
        }

        /// <summary>
        /// Property to manage C2318
        /// </summary>
        internal string C2318
        {
            get { return c2318 == "-9999" ? "NULL" : c2318; }
            // Truncate is given 13 here; C2318 is the only field using that number.
            set { c2318 = value.Truncate(13); }
        }

        /// <summary>
        /// Property to manage C2319
        /// </summary>
        internal string C2319
        {
            get { return c2319 == "-9999" ? "NULL" : c2319; }
            // 2319 and 2325 are written next to each other, right before the 2350 group.
            set { c2319 = value.Truncate(1); }
        }

        /// <summary>
        /// Property to manage C2325
        /// </summary>
        internal string C2325
        {
            get { return c2325 == "-9999" ? "NULL" : c2325; }
            // 2325 follows 2319 in all three outputs.
            set { c2325 = value.Truncate(1); }
        }

        /// <summary>
        /// Property to manage C2350
        /// </summary>
        internal string C2350
        {
            get { return c2350 == "-9999" ? "NULL" : c2350; }
            // C2350 to C2353 are integer fields converted on assignment. They are always written
            // as a block in numeric order, with any unset member simply left out.
            set { c2350 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2351
        /// </summary>
        internal string C2351
        {
            get { return c2351 == "-9999" ? "NULL" : c2351; }
            // Only the HandleInteger result is stored here.
            set { c2351 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2352
        /// </summary>
        internal string C2352
        {
            get { return c2352 == "-9999" ? "NULL" : c2352; }
            // The third of the 2350 to 2353 integer group.
            set { c2352 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2353
        /// </summary>
        internal string C2353
        {
            get { return c2353 == "-9999" ? "NULL" : c2353; }
            // 2353 is written right before the 2354 to 2361 text group.
            set { c2353 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2354
        /// </summary>
        internal string C2354
        {
            get { return c2354 == "-9999" ? "NULL" : c2354; }
            // C2354 to C2361 each pass 64 to Truncate and are written in numeric order after 2353.
            set { c2354 = value.Truncate(64); }
        }

        /// <summary>
        /// Property to manage C2355
        /// </summary>
        internal string C2355
        {
            get { return c2355 == "-9999" ? "NULL" : c2355; }
            // The stored value goes to the outputs only when it reads as something other than
            // "NULL".
            set { c2355 = value.Truncate(64); }
        }

        /// <summary>
        /// Property to manage C2356
        /// </summary>
        internal string C2356
        {
            get { return c2356 == "-9999" ? "NULL" : c2356; }
            // This is the same 64 cap as its neighbours in the 2354 to 2361 group.
            set { c2356 = value.Truncate(64); }
        }

        /// <summary>
        /// Property to manage C2357
        /// </summary>
        internal string C2357
        {
            get { return c2357 == "-9999" ? "NULL" : c2357; }
            // 2357 sits in the middle of the 2354 to 2361 text block in every output.
            set { c2357 = value.Truncate(64); }
        }

        /// <summary>
        /// Property to manage C2358
        /// </summary>
        internal string C2358
        {
            get { return c2358 == "-9999" ? "NULL" : c2358; }
            // The value is stored at assignment and emitted unchanged later.
            set { c2358 = value.Truncate(64); }
        }

        /// <summary>
        /// Property to manage C2359
        /// </summary>
        internal string C2359
        {
            get { return c2359 == "-9999" ? "NULL" : c2359; }
            // Another member of the 64-cap group.
            set { c2359 = value.Truncate(64); }
        }

        /// <summary>
        /// Property to manage C2360
        /// </summary>
        internal string C2360
        {
            get { return c2360 == "-9999" ? "NULL" : c2360; }
            // The stored text is emitted after 2359 in every output.
            set { c2360 = value.Truncate(64); }
        }

        /// <summary>
        /// Property to manage C2361
        /// </summary>
        internal string C2361
        {
            get { return c2361 == "-9999" ? "NULL" : c2361; }
            // 2361 ends the 64-cap group and is followed by 2363, since 2362 is written earlier,
            // after the references.
            set { c2361 = value.Truncate(64); }
        }

        /// <summary>
        /// Property to manage C2363
        /// </summary>
        internal string C2363
        {
            get { return c2363 == "-9999" ? "NULL" : c2363; }
            // 2363 passes 1 to Truncate and comes right before Cdsrc.
            set { c2363 = value.Truncate(1); }
        }

        /// <summary>
        /// Property to manage Cdsrc
        /// </summary>
        internal string Cdsrc
        {
            get { return cdsrc == "-9999" ? "NULL" : cdsrc; }
            // Cdsrc and Combine both pass 3 to Truncate. In the DEF and SQL column lists this
            // field appears by name, as "Cdsrc".
            set { cdsrc = value.Truncate(3); }
        }

        /// <summary>
        /// Property to manage CPublish
        /// </summary>
        internal string CPublish
        {
            get { return cPublish == "-9999" ? "NULL" : cPublish; }
            // CPublish passes 32 to Truncate and appears by name in both the SQL column list and
            // the DEF list.
            set { cPublish = value.Truncate(32); }
        }

        /// <summary>
        /// Property to manage C2381
        /// </summary>
        internal string C2381
        {
            get { return c2381 == "-9999" ? "NULL" : c2381; }
            // 2381 and 2382 are written right after CPublish and before the 2364 group, not in
            // numeric order.
            set { c2381 = value.Truncate(8); }
        }

        /// <summary>
        /// Property to manage C2382
        /// </summary>
        internal string C2382
        {
            get { return c2382 == "-9999" ? "NULL" : c2382; }
            // 2382 ends the named-field stretch that starts with Cdsrc.
            set { c2382 = value.Truncate(1); }
        }

        /// <summary>
        /// Property to manage C2364
        /// </summary>
        internal string C2364
        {
            get { return c2364 == "-9999" ? "NULL" : c2364; }
            // C2364 to C2370 each pass 48 to Truncate and are written in numeric order after 2382.
            set { c2364 = value.Truncate(48); }
        }

        /// <summary>
        /// Property to manage C2365
        /// </summary>
        internal string C2365
        {
            get { return c2365 == "-9999" ? "NULL" : c2365; }
            // The value is stored after its Truncate call at assignment.
            set { c2365 = value.Truncate(48); }
        }

        /// <summary>
        /// Property to manage C2366
        /// </summary>
        internal string C2366
        {
            get { return c2366 == "-9999" ? "NULL" : c2366; }
            // This is part of the 48-cap text block.
            set { c2366 = value.Truncate(48); }
        }

        /// <summary>
        /// Property to manage C2367
        /// </summary>
        internal string C2367
        {
            get { return c2367 == "-9999" ? "NULL" : c2367; }
            // Emitted after 2366 whenever it is set.
            set { c2367 = value.Truncate(48); }
        }

        /// <summary>
        /// Property to manage C2368
        /// </summary>
        internal string C2368
        {
            get { return c2368 == "-9999" ? "NULL" : c2368; }
            // The stored value is unaffected by DecimalSeparator or any format property.
            set { c2368 = value.Truncate(48); }
        }

        /// <summary>
        /// Property to manage C2369
        /// </summary>
        internal string C2369
        {
            get { return c2369 == "-9999" ? "NULL" : c2369; }
            // The second-to-last member of the 2364 to 2370 block.
            set { c2369 = value.Truncate(48); }
        }

        /// <summary>
        /// Property to manage C2370
        /// </summary>
        internal string C2370
        {
            get { return c2370 == "-9999" ? "NULL" : c2370; }
            // 2370 closes the 48-cap block and is followed by the date fields 2371 to 2374.
            set { c2370 = value.Truncate(48); }
        }

        /// <summary>
        /// Property to manage C2371
        /// </summary>
        internal string C2371
        {
            get { return c2371 == "-9999" ? "NULL" : c2371; }
            // C2371 to C2374 are date fields converted on assignment and written in numeric order.
            set { c2371 = value.C4PToMBDate(); }
        }

        /// <summary>
        /// Property to manage C2372
        /// </summary>
        internal string C2372
        {
            get { return c2372 == "-9999" ? "NULL" : c2372; }
            // Only the converted date text is kept.
            set { c2372 = value.C4PToMBDate(); }
        }

        /// <summary>
        /// Property to manage C2373
        /// </summary>
        internal string C2373
        {
            get { return c2373 == "-9999" ? "NULL" : c2373; }
            // The same assignment-time date conversion as its neighbours.
            set { c2373 = value.C4PToMBDate(); }
        }

        /// <summary>
        /// Property to manage C2374
        /// </summary>
        internal string C2374
        {
            get { return c2374 == "-9999" ? "NULL" : c2374; }
            // 2374 is the last of the four consecutive date fields; 2375 follows.
            set { c2374 = value.C4PToMBDate(); }
        }

        /// <summary>
        /// Property to manage C2375
        /// </summary>
        internal string C2375
        {
            get { return c2375 == "-9999" ? "NULL" : c2375; }
            // C2375 to C2379 each use their own format and DecimalSeparator, then Truncate with 12
            // and 2. Set the format before the value.
            set { c2375 = value.FormatNumber(c2375Format, decimalSeparator).Truncate(12, 2); }
        }

        /// <summary>
        /// Property to manage C2376
        /// </summary>
        internal string C2376
        {
            get { return c2376 == "-9999" ? "NULL" : c2376; }
            // The result depends on c2376Format at assignment time only.
            set { c2376 = value.FormatNumber(c2376Format, decimalSeparator).Truncate(12, 2); }
        }

        /// <summary>
        /// Property to manage C2377
        /// </summary>
        internal string C2377
        {
            get { return c2377 == "-9999" ? "NULL" : c2377; }
            // The formatted and truncated text is stored; later format changes are ignored.
            set { c2377 = value.FormatNumber(c2377Format, decimalSeparator).Truncate(12, 2); }
        }

        /// <summary>
        /// Property to manage C2378
        /// </summary>
        internal string C2378
        {
            get { return c2378 == "-9999" ? "NULL" : c2378; }
            // Set C2378Format and DecimalSeparator before assigning this value.
            set { c2378 = value.FormatNumber(c2378Format, decimalSeparator).Truncate(12, 2); }
        }

        /// <summary>
        /// Property to manage C2379
        /// </summary>
        internal string C2379
        {
            get { return c2379 == "-9999" ? "NULL" : c2379; }
            // 2379 ends the 12, 2 block and is followed by the date field 2380.
            set { c2379 = value.FormatNumber(c2379Format, decimalSeparator).Truncate(12, 2); }
        }

        /// <summary>
        /// Property to manage C2380
        /// </summary>
        internal string C2380
        {
            get { return c2380 == "-9999" ? "NULL" : c2380; }
            // 2380 is converted like the other date fields and written between 2379 and 2383.
            set { c2380 = value.C4PToMBDate(); }
        }

        /// <summary>
        /// Property to manage C2383
        /// </summary>
        internal string C2383
        {
            get { return c2383 == "-9999" ? "NULL" : c2383; }
            // 2383 is an integer field written after 2380, ahead of the text fields 2384 and 2385.
            set { c2383 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2384
        /// </summary>
        internal string C2384
        {
            get { return c2384 == "-9999" ? "NULL" : c2384; }
            // Truncate is given 32767 here, the largest number passed to Truncate in this class.
            // The stored text goes whole into Values and into the export record.
            set { c2384 = value.Truncate(32767); }
        }

        /// <summary>
        /// Property to manage C2385
        /// </summary>
        internal string C2385
        {
            get { return c2385 == "-9999" ? "NULL" : c2385; }
            // C2385 passes 128 to Truncate, like C2320, and is written right before the 2344 to
            // 2347 group.
            set { c2385 = value.Truncate(128); }
        }

        /// <summary>
        /// Property to manage C2344
        /// </summary>
        internal string C2344
        {
            get { return c2344 == "-9999" ? "NULL" : c2344; }
            // C2344 to C2347 are integer fields written late, after 2385, rather than near 2343.
            set { c2344 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2345
        /// </summary>
        internal string C2345
        {
            get { return c2345 == "-9999" ? "NULL" : c2345; }
            // The integer conversion happens here, at assignment.
            set { c2345 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2346
        /// </summary>
        internal string C2346
        {
            get { return c2346 == "-9999" ? "NULL" : c2346; }
            // The third of the 2344 to 2347 integer block.
            set { c2346 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2347
        /// </summary>
        internal string C2347
        {
            get { return c2347 == "-9999" ? "NULL" : c2347; }
            // 2347 is followed by the formatted 2386 to 2392 fields.
            set { c2347 = value.HandleInteger(); }
        }

        /// <summary>
        /// Property to manage C2386
        /// </summary>
        internal string C2386
        {
            get { return c2386 == "-9999" ? "NULL" : c2386; }
            // The value is formatted with c2386Format and the separator current at assignment,
            // then passed with 5 and 1 to Truncate.
            set { c2386 = value.FormatNumber(c2386Format, decimalSeparator).Truncate(5, 1); }
        }

        /// <summary>
        /// Property to manage C2387
        /// </summary>
        internal string C2387
        {
            get { return c2387 == "-9999" ? "NULL" : c2387; }
            // Same arguments as C2386, with its own format field.
            set { c2387 = value.FormatNumber(c2387Format, decimalSeparator).Truncate(5, 1); }
        }

        /// <summary>
        /// Property to manage C2388
        /// </summary>
        internal string C2388
        {
            get { return c2388 == "-9999" ? "NULL" : c2388; }
            // Set C2388Format first; this setter passes 9 and 2 to Truncate.
            set { c2388 = value.FormatNumber(c2388Format, decimalSeparator).Truncate(9, 2); }
        }

        /// <summary>
        /// Property to manage C2389
        /// </summary>
        internal string C2389
        {
            get { return c2389 == "-9999" ? "NULL" : c2389; }
            // This setter passes 7 and 2 to Truncate, as C2391 does.
            set { c2389 = value.FormatNumber(c2389Format, decimalSeparator).Truncate(7, 2); }
        }

        /// <summary>
        /// Property to manage C2390
        /// </summary>
        internal string C2390
        {
            get { return c2390 == "-9999" ? "NULL" : c2390; }
            // The 9, 2 pair is shared with C2388 and C2392.
            set { c2390 = value.FormatNumber(c2390Format, decimalSeparator).Truncate(9, 2); }
        }

        /// <summary>
        /// Property to manage C2391
        /// </summary>
        internal string C2391
        {
            get { return c2391 == "-9999" ? "NULL" : c2391; }
            // The format is read only during this assignment.
            set { c2391 = value.FormatNumber(c2391Format, decimalSeparator).Truncate(7, 2); }
        }

        /// <summary>
        /// Property to manage C2392
        /// </summary>
        internal string C2392
        {
            get { return c2392 == "-9999" ? "NULL" : c2392; }
            // 2392 ends the formatted block and is followed by the text fields 2393 to 2396.
            set { c2392 = value.FormatNumber(c2392Format, decimalSeparator).Truncate(9, 2); }
        }

        /// <summary>
        /// Property to manage C2393
        /// </summary>
        internal string C2393
        {
            get { return c2393 == "-9999" ? "NULL" : c2393; }
            // C2393 and C2394 each pass 1 to Truncate.
            set { c2393 = value.Truncate(1); }
        }
        
        /// <summary>
        /// Property to manage C2394
        /// </summary>
        internal string C2394
        {
            get { return c2394 == "-9999" ? "NULL" : c2394; }
            // The value is stored and emitted after 2393 when set.
            set { c2394 = value.Truncate(1); }
        }

        /// <summary>
        /// Property to manage C2395
        /// </summary>
        internal string C2395
        {
            get { return c2395 == "-9999" ? "NULL" : c2395; }
            // Truncate is given 10 here, as in C2330 and C2308.
            set { c2395 = value.Truncate(10); }
        }

        /// <summary>
        /// Property to manage C2396
        /// </summary>
        internal string C2396
        {
            get { return c2396 == "-9999" ? "NULL" : c2396; }
            // 2396 is the last numbered field; only Combine comes after it.
            set { c2396 = value.Truncate(16); }
        }

        /// <summary>
        /// Property to manage Combine
        /// </summary>
        internal string Combine
        {
            get { return combine == "-9999" ? "NULL" : combine; }
            // Combine is the final field in all three outputs and appears under its own name.
            set { combine = value.Truncate(3); }
        }

        /// <summary>
        /// Retrieve fields to be used in SQL insert
        /// </summary>
        internal string Fields { get { return fields; } }

        /// <summary>
        /// Retrieve values to be used in SQL insert
        /// </summary>
        internal string Values { get { return values; } }
        #endregion

        #region Data Management Methods
        /// <summary>
        /// Set the field names and values to be used in a SQL statement.
        /// </summary>
        internal bool SetFieldsAndValues()
        {
            // Both lists are built in local builders and assigned to fields and values only at the
            // end. An exception therefore leaves the previous Fields and Values untouched, and the
            // method returns false after Utility.ShowError.
            try
            {
                // Create string builders for tracking fields and values.
                StringBuilder sbFields = new StringBuilder();
                // sbFields and sbValues grow in step: each included field appends its column name
                // and its value, each followed by Utility.SqlSeparator, so the nth name always
                // matches the nth value.
                StringBuilder sbValues = new StringBuilder();

                // The DUT goes out under column name I4201 and only when set. GetDefFileContents,
                // by contrast, writes 4201 unconditionally.
                if (AssetNumberDUT != "NULL")
                {
                    sbFields.Append("I4201");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(AssetNumberDUT);
                    sbValues.Append(Utility.SqlSeparator);
                }

                // From here each block tests the getter, so untouched fields and fields holding
                // "-9999" are both left out of the statement.
                if (C2301 != "NULL")
                {
                    sbFields.Append("C2301");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2301);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2302 != "NULL")
                {
                    sbFields.Append("C2302");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2302);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2303 != "NULL")
                {
                    sbFields.Append("C2303");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2303);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2304 != "NULL")
                {
                    sbFields.Append("C2304");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2304);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2306 != "NULL")
                {
                    sbFields.Append("C2306");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2306);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2307 != "NULL")
                {
                    sbFields.Append("C2307");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2307);
                    sbValues.Append(Utility.SqlSeparator);
                }

                // Numeric fields are appended in the text form produced by FormatNumber at
                // assignment time; no formatting happens in this method.
                if (C2309 != "NULL")
                {
                    sbFields.Append("C2309");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2309);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2310 != "NULL")
                {
                    sbFields.Append("C2310");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2310);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2311 != "NULL")
                {
                    sbFields.Append("C2311");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2311);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2312 != "NULL")
                {
                    sbFields.Append("C2312");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2312);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2313 != "NULL")
                {
                    sbFields.Append("C2313");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2313);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2314 != "NULL")
                {
                    sbFields.Append("C2314");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2314);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2316 != "NULL")
                {
                    sbFields.Append("C2316");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2316);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2320 != "NULL")
                {
                    sbFields.Append("C2320");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2320);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2321 != "NULL")
                {
                    sbFields.Append("C2321");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2321);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2322 != "NULL")
                {
                    sbFields.Append("C2322");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2322);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2323 != "NULL")
                {
                    sbFields.Append("C2323");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2323);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2324 != "NULL")
                {
                    sbFields.Append("C2324");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2324);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2326 != "NULL")
                {
                    sbFields.Append("C2326");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2326);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2327 != "NULL")
                {
                    sbFields.Append("C2327");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2327);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2328 != "NULL")
                {
                    sbFields.Append("C2328");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2328);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2329 != "NULL")
                {
                    sbFields.Append("C2329");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2329);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2330 != "NULL")
                {
                    sbFields.Append("C2330");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2330);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2331 != "NULL")
                {
                    sbFields.Append("C2331");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2331);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2332 != "NULL")
                {
                    sbFields.Append("C2332");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2332);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2333 != "NULL")
                {
                    sbFields.Append("C2333");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2333);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2334 != "NULL")
                {
                    sbFields.Append("C2334");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2334);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2335 != "NULL")
                {
                    sbFields.Append("C2335");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2335);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2336 != "NULL")
                {
                    sbFields.Append("C2336");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2336);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2337 != "NULL")
                {
                    sbFields.Append("C2337");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2337);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2338 != "NULL")
                {
                    sbFields.Append("C2338");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2338);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2339 != "NULL")
                {
                    sbFields.Append("C2339");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2339);
                    sbValues.Append(Utility.SqlSeparator);
                }

                // 2341 is the last single field before the merged references, the same position it
                // holds in GetDefFileContents and Serialize.
                if (C2341 != "NULL")
                {
                    sbFields.Append("C2341");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2341);
                    sbValues.Append(Utility.SqlSeparator);
                }

                // Add the Asset References, one numbered C2340 column each
                string references = string.Empty;
                // Passing a non-null string makes CountUniqueAssetReferences fill references with
                // every unique reference, each preceded by Utility.ExportSeparator. The returned
                // count is not needed, because the split below gives the same entries.
                CountUniqueAssetReferences(ref references);
                // The leading separator makes the first split element empty, which is why the loop
                // starts at 1. With no references the string is empty and splits into one empty
                // element, so the loop adds no columns.
                string[] referenceValues = references.Split(new[] { Utility.ExportSeparator }, StringSplitOptions.None);
                for (int i = 1; i < referenceValues.Length; i++)
                {
                    // Columns are numbered by position in the merged list, not by the slot the
                    // value came from. With the separator written as S, Ref1 = A, Ref2 = A and
                    // Ref3 = B give SASB, which splits into "", A and B, so the columns are
                    // C2340_1 = A and C2340_2 = B.
                    sbFields.Append("C2340_" + i);
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(referenceValues[i]);
                    sbValues.Append(Utility.SqlSeparator);
                }

                // 2362, 2308, 2315, 2342 and 2343 follow the references, matching the order used
                // in GetDefFileContents and Serialize.
                if (C2362 != "NULL")
                {
                    sbFields.Append("C2362");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2362);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2308 != "NULL")
                {
                    sbFields.Append("C2308");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2308);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2315 != "NULL")
                {
                    sbFields.Append("C2315");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2315);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2342 != "NULL")
                {
                    sbFields.Append("C2342");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2342);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2343 != "NULL")
                {
                    sbFields.Append("C2343");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2343);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2317 != "NULL")
                {
                    sbFields.Append("C2317");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2317);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2318 != "NULL")
                {
                    sbFields.Append("C2318");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2318);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2319 != "NULL")
                {
                    sbFields.Append("C2319");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2319);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2325 != "NULL")
                {
                    sbFields.Append("C2325");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2325);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2350 != "NULL")
                {
                    sbFields.Append("C2350");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2350);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2351 != "NULL")
                {
                    sbFields.Append("C2351");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2351);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2352 != "NULL")
                {
                    sbFields.Append("C2352");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2352);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2353 != "NULL")
                {
                    sbFields.Append("C2353");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2353);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2354 != "NULL")
                {
                    sbFields.Append("C2354");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2354);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2355 != "NULL")
                {
                    sbFields.Append("C2355");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2355);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2356 != "NULL")
                {
                    sbFields.Append("C2356");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2356);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2357 != "NULL")
                {
                    sbFields.Append("C2357");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2357);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2358 != "NULL")
                {
                    sbFields.Append("C2358");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2358);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2359 != "NULL")
                {
                    sbFields.Append("C2359");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2359);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2360 != "NULL")
                {
                    sbFields.Append("C2360");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2360);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2361 != "NULL")
                {
                    sbFields.Append("C2361");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2361);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2363 != "NULL")
                {
                    sbFields.Append("C2363");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2363);
                    sbValues.Append(Utility.SqlSeparator);
                }

                // Cdsrc and CPublish use their own names as column names rather than a numeric
                // code.
                if (Cdsrc != "NULL")
                {
                    sbFields.Append("Cdsrc");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(Cdsrc);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (CPublish != "NULL")
                {
                    sbFields.Append("CPublish");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(CPublish);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2381 != "NULL")
                {
                    sbFields.Append("C2381");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2381);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2382 != "NULL")
                {
                    sbFields.Append("C2382");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2382);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2364 != "NULL")
                {
                    sbFields.Append("C2364");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2364);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2365 != "NULL")
                {
                    sbFields.Append("C2365");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2365);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2366 != "NULL")
                {
                    sbFields.Append("C2366");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2366);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2367 != "NULL")
                {
                    sbFields.Append("C2367");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2367);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2368 != "NULL")
                {
                    sbFields.Append("C2368");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2368);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2369 != "NULL")
                {
                    sbFields.Append("C2369");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2369);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2370 != "NULL")
                {
                    sbFields.Append("C2370");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2370);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2371 != "NULL")
                {
                    sbFields.Append("C2371");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2371);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2372 != "NULL")
                {
                    sbFields.Append("C2372");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2372);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2373 != "NULL")
                {
                    sbFields.Append("C2373");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2373);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2374 != "NULL")
                {
                    sbFields.Append("C2374");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2374);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2375 != "NULL")
                {
                    sbFields.Append("C2375");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2375);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2376 != "NULL")
                {
                    sbFields.Append("C2376");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2376);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2377 != "NULL")
                {
                    sbFields.Append("C2377");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2377);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2378 != "NULL")
                {
                    sbFields.Append("C2378");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2378);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2379 != "NULL")
                {
                    sbFields.Append("C2379");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2379);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2380 != "NULL")
                {
                    sbFields.Append("C2380");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2380);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2383 != "NULL")
                {
                    sbFields.Append("C2383");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2383);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2384 != "NULL")
                {
                    sbFields.Append("C2384");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2384);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2385 != "NULL")
                {
                    sbFields.Append("C2385");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2385);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2344 != "NULL")
                {
                    sbFields.Append("C2344");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2344);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2345 != "NULL")
                {
                    sbFields.Append("C2345");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2345);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2346 != "NULL")
                {
                    sbFields.Append("C2346");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2346);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2347 != "NULL")
                {
                    sbFields.Append("C2347");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2347);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2386 != "NULL")
                {
                    sbFields.Append("C2386");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2386);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2387 != "NULL")
                {
                    sbFields.Append("C2387");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2387);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2388 != "NULL")
                {
                    sbFields.Append("C2388");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2388);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2389 != "NULL")
                {
                    sbFields.Append("C2389");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2389);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2390 != "NULL")
                {
                    sbFields.Append("C2390");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2390);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2391 != "NULL")
                {
                    sbFields.Append("C2391");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2391);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2392 != "NULL")
                {
                    sbFields.Append("C2392");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2392);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2393 != "NULL")
                {
                    sbFields.Append("C2393");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2393);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2394 != "NULL")
                {
                    sbFields.Append("C2394");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2394);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2395 != "NULL")
                {
                    sbFields.Append("C2395");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2395);
                    sbValues.Append(Utility.SqlSeparator);
                }

                if (C2396 != "NULL")
                {
                    sbFields.Append("C2396");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(C2396);
                    sbValues.Append(Utility.SqlSeparator);
                }

                // Combine is the final block, so the separator it adds is the one stripped below.
                if (Combine != "NULL")
                {
                    sbFields.Append("Combine");
                    sbFields.Append(Utility.SqlSeparator);
                    sbValues.Append(Combine);
                    sbValues.Append(Utility.SqlSeparator);
                }

                // Set the individual private variables.
                fields = sbFields.ToString().Trim();
                // When any field was included, both lists end with the separator, because every
                // block appends one after its entry.
                values = sbValues.ToString().Trim();


                // Check that we don't end in a separator character
                if (fields.EndsWith(Utility.SqlSeparator)) fields = fields.Substring(0 , fields.Length - 1);
                // When the string ends with the separator, the Substring call cuts one character
                // from the end. With nothing included both strings are empty, the test is false,
                // and Fields and Values become empty while the method still returns true.
                if (values.EndsWith(Utility.SqlSeparator)) values = values.Substring(0 , values.Length - 1);

                // True only means no exception was raised; a record with every field unset still
                // succeeds, with empty lists.
                return true;
            }
            catch (Exception ex)
            {
                // report error and return false...
                Utility.ShowError(ex);
                // Callers must check this result. Fields and Values are not cleared here, so after
                // false they still return the lists from the previous successful call, or empty
                // strings if there was none.
                return false;
            }
        }
        #endregion

        #region Def File Managment method
        /// <summary>
        /// Returns a string of the contents of the needed DEF file.
        /// </summary>
        /// <returns></returns>
        internal string GetDefFileContents()
        {
            // The builder is declared outside the try, so the lines written before any exception
            // are still returned.
            StringBuilder sbDEF = new StringBuilder();

            // Each DEF line is a bare field code. The order matches Serialize field for field, so
            // the number of DEF lines equals the number of fields in the export record.
            try
            {
                // 4201 is written unconditionally because Serialize always writes the DUT asset
                // number first, even when it reads "NULL".
                sbDEF.AppendLine("4201");

                // Codes are written without the C prefix used by the properties and SQL columns.
                // Only Cdsrc, CPublish and Combine keep their names, and every other line is a
                // four-digit code.
                if (C2301 != "NULL") sbDEF.AppendLine("2301");
                if (C2302 != "NULL") sbDEF.AppendLine("2302");
                if (C2303 != "NULL") sbDEF.AppendLine("2303");
                if (C2304 != "NULL") sbDEF.AppendLine("2304");
                if (C2306 != "NULL") sbDEF.AppendLine("2306");
                if (C2307 != "NULL") sbDEF.AppendLine("2307");
                if (C2309 != "NULL") sbDEF.AppendLine("2309");
                if (C2310 != "NULL") sbDEF.AppendLine("2310");
                if (C2311 != "NULL") sbDEF.AppendLine("2311");
                if (C2312 != "NULL") sbDEF.AppendLine("2312");
                if (C2313 != "NULL") sbDEF.AppendLine("2313");
                if (C2314 != "NULL") sbDEF.AppendLine("2314");
                if (C2316 != "NULL") sbDEF.AppendLine("2316");
                if (C2320 != "NULL") sbDEF.AppendLine("2320");
                if (C2321 != "NULL") sbDEF.AppendLine("2321");
                if (C2322 != "NULL") sbDEF.AppendLine("2322");
                if (C2323 != "NULL") sbDEF.AppendLine("2323");
                if (C2324 != "NULL") sbDEF.AppendLine("2324");
                if (C2326 != "NULL") sbDEF.AppendLine("2326");
                if (C2327 != "NULL") sbDEF.AppendLine("2327");
                if (C2328 != "NULL") sbDEF.AppendLine("2328");
                if (C2329 != "NULL") sbDEF.AppendLine("2329");
                if (C2330 != "NULL") sbDEF.AppendLine("2330");
                if (C2331 != "NULL") sbDEF.AppendLine("2331");
                if (C2332 != "NULL") sbDEF.AppendLine("2332");
                if (C2333 != "NULL") sbDEF.AppendLine("2333");
                if (C2334 != "NULL") sbDEF.AppendLine("2334");
                if (C2335 != "NULL") sbDEF.AppendLine("2335");
                if (C2336 != "NULL") sbDEF.AppendLine("2336");
                if (C2337 != "NULL") sbDEF.AppendLine("2337");
                if (C2338 != "NULL") sbDEF.AppendLine("2338");
                if (C2339 != "NULL") sbDEF.AppendLine("2339");
                if (C2341 != "NULL") sbDEF.AppendLine("2341");
                // One 2340 line is added per unique reference, the same number of entries
                // AppendReferenceValues puts in the export record, which keeps lines and fields
                // aligned after this point.
                AppendReferenceDefs(ref sbDEF);
                if (C2362 != "NULL") sbDEF.AppendLine("2362");
                if (C2308 != "NULL") sbDEF.AppendLine("2308");
                if (C2315 != "NULL") sbDEF.AppendLine("2315");
                if (C2342 != "NULL") sbDEF.AppendLine("2342");
                if (C2343 != "NULL") sbDEF.AppendLine("2343");
                if (C2317 != "NULL") sbDEF.AppendLine("2317");
                if (C2318 != "NULL") sbDEF.AppendLine("2318");
                if (C2319 != "NULL") sbDEF.AppendLine("2319");
                if (C2325 != "NULL") sbDEF.AppendLine("2325");
                if (C2350 != "NULL") sbDEF.AppendLine("2350");
                if (C2351 != "NULL") sbDEF.AppendLine("2351");
                if (C2352 != "NULL") sbDEF.AppendLine("2352");
                if (C2353 != "NULL") sbDEF.AppendLine("2353");
                if (C2354 != "NULL") sbDEF.AppendLine("2354");
                if (C2355 != "NULL") sbDEF.AppendLine("2355");
                if (C2356 != "NULL") sbDEF.AppendLine("2356");
                if (C2357 != "NULL") sbDEF.AppendLine("2357");
                if (C2358 != "NULL") sbDEF.AppendLine("2358");
                if (C2359 != "NULL") sbDEF.AppendLine("2359");
                if (C2360 != "NULL") sbDEF.AppendLine("2360");
                if (C2361 != "NULL") sbDEF.AppendLine("2361");
                if (C2363 != "NULL") sbDEF.AppendLine("2363");
                if (Cdsrc != "NULL") sbDEF.AppendLine("Cdsrc");
                if (CPublish != "NULL") sbDEF.AppendLine("CPublish");
                if (C2381 != "NULL") sbDEF.AppendLine("2381");
                if (C2382 != "NULL") sbDEF.AppendLine("2382");
                if (C2364 != "NULL") sbDEF.AppendLine("2364");
                if (C2365 != "NULL") sbDEF.AppendLine("2365");
                if (C2366 != "NULL") sbDEF.AppendLine("2366");
                if (C2367 != "NULL") sbDEF.AppendLine("2367");
                if (C2368 != "NULL") sbDEF.AppendLine("2368");
                if (C2369 != "NULL") sbDEF.AppendLine("2369");
                if (C2370 != "NULL") sbDEF.AppendLine("2370");
                if (C2371 != "NULL") sbDEF.AppendLine("2371");
                if (C2372 != "NULL") sbDEF.AppendLine("2372");
                if (C2373 != "NULL") sbDEF.AppendLine("2373");
                if (C2374 != "NULL") sbDEF.AppendLine("2374");
                if (C2375 != "NULL") sbDEF.AppendLine("2375");
                if (C2376 != "NULL") sbDEF.AppendLine("2376");
                if (C2377 != "NULL") sbDEF.AppendLine("2377");
                if (C2378 != "NULL") sbDEF.AppendLine("2378");
                if (C2379 != "NULL") sbDEF.AppendLine("2379");
                if (C2380 != "NULL") sbDEF.AppendLine("2380");
                if (C2383 != "NULL") sbDEF.AppendLine("2383");
                if (C2384 != "NULL") sbDEF.AppendLine("2384");
                if (C2385 != "NULL") sbDEF.AppendLine("2385");
                if (C2344 != "NULL") sbDEF.AppendLine("2344");
                if (C2345 != "NULL") sbDEF.AppendLine("2345");
                if (C2346 != "NULL") sbDEF.AppendLine("2346");
                if (C2347 != "NULL") sbDEF.AppendLine("2347");
                if (C2386 != "NULL") sbDEF.AppendLine("2386");
                if (C2387 != "NULL") sbDEF.AppendLine("2387");
                if (C2388 != "NULL") sbDEF.AppendLine("2388");
                if (C2389 != "NULL") sbDEF.AppendLine("2389");
                if (C2390 != "NULL") sbDEF.AppendLine("2390");
                if (C2391 != "NULL") sbDEF.AppendLine("2391");
                if (C2392 != "NULL") sbDEF.AppendLine("2392");
                if (C2393 != "NULL") sbDEF.AppendLine("2393");
                if (C2394 != "NULL") sbDEF.AppendLine("2394");
                if (C2395 != "NULL") sbDEF.AppendLine("2395");
                if (C2396 != "NULL") sbDEF.AppendLine("2396");
                // Combine closes the list, matching the last field Serialize can write.
                if (Combine != "NULL") sbDEF.AppendLine("Combine");
            }
            catch { }

            // Trim drops the line break AppendLine leaves after the last code, so the result has
            // no trailing newline. An exception inside the try is swallowed by the empty catch,
            // and the lines written so far are returned.
            return sbDEF.ToString().Trim();
        }
        #endregion

        #region Export Methods
        /// <summary>
        /// Serialize the data into the Cal File format
        /// </summary>
        internal string Serialize()
        {
            // Builds one record with Utility.ExportSeparator between fields, with no separator
            // before the first field or after the last. Unlike the other two outputs there is no
            // try block here, so an exception reaches the caller.
            StringBuilder sbSerializedRecord = new StringBuilder();

            // Add asset number of DUT
            sbSerializedRecord.Append(AssetNumberDUT);
           

            // Each later field writes the separator before its value, so nothing needs trimming at
            // the end. An unset field leaves no empty slot, so field positions can be read only
            // through the DEF list from GetDefFileContents.
            if (C2301 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2301);
            }

            if (C2302 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2302);
            }

            if (C2303 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2303);
            }

            if (C2304 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2304);
            }

            if (C2306 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2306);
            }

            if (C2307 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2307);
            }

            if (C2309 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2309);
            }

            if (C2310 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2310);
            }

            if (C2311 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2311);
            }

            if (C2312 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2312);
            }

            if (C2313 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2313);
            }

            if (C2314 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2314);
            }

            if (C2316 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2316);
            }

            if (C2320 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2320);
            }

            if (C2321 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2321);
            }

            if (C2322 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2322);
            }

            if (C2323 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2323);
            }

            if (C2324 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2324);
            }

            if (C2326 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2326);
            }

            if (C2327 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2327);
            }

            if (C2328 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2328);
            }

            if (C2329 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2329);
            }

            if (C2330 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2330);
            }

            if (C2331 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2331);
            }

            if (C2332 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2332);
            }

            if (C2333 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2333);
            }

            if (C2334 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2334);
            }

            if (C2335 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2335);
            }

            if (C2336 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2336);
            }

            if (C2337 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2337);
            }

            if (C2338 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2338);
            }

            if (C2339 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2339);
            }

            // 2341 comes before the references in the record, as it does in the DEF list.
            if (C2341 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2341);
            }

            // Append Asset Reference Values
            AppendReferenceValues(ref sbSerializedRecord);

            // The reference values appended just above each carry a leading separator, so this
            // block continues the same separator-then-value pattern.
            if (C2362 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2362);
            }

            if (C2308 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2308);
            }

            if (C2315 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2315);
            }

            if (C2342 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2342);
            }

            if (C2343 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2343);
            }

            if (C2317 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2317);
            }

            if (C2318 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2318);
            }

            if (C2319 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2319);
            }

            if (C2325 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2325);
            }

            if (C2350 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2350);
            }

            if (C2351 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2351);
            }

            if (C2352 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2352);
            }

            if (C2353 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2353);
            }

            if (C2354 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2354);
            }

            if (C2355 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2355);
            }

            if (C2356 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2356);
            }

            if (C2357 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2357);
            }

            if (C2358 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2358);
            }

            if (C2359 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2359);
            }

            if (C2360 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2360);
            }

            if (C2361 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2361);
            }

            if (C2363 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2363);
            }

            if (Cdsrc != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(Cdsrc);
            }

            if (CPublish != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(CPublish);
            }

            if (C2381 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2381);
            }

            if (C2382 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2382);
            }

            if (C2364 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2364);
            }

            if (C2365 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2365);
            }

            if (C2366 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2366);
            }

            if (C2367 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2367);
            }

            if (C2368 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2368);
            }

            if (C2369 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2369);
            }

            if (C2370 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2370);
            }

            if (C2371 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2371);
            }

            if (C2372 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2372);
            }

            if (C2373 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2373);
            }

            if (C2374 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2374);
            }

            if (C2375 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2375);
            }

            if (C2376 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2376);
            }

            if (C2377 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2377);
            }

            if (C2378 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2378);
            }

            if (C2379 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2379);
            }

            if (C2380 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2380);
            }

            if (C2383 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2383);
            }

            if (C2384 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2384);
            }

            if (C2385 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2385);
            }

            if (C2344 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2344);
            }

            if (C2345 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2345);
            }

            if (C2346 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2346);
            }

            if (C2347 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2347);
            }

            if (C2386 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2386);
            }

            if (C2387 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2387);
            }

            if (C2388 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2388);
            }

            if (C2389 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2389);
            }

            if (C2390 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2390);
            }
            if (C2391 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2391);
            }

            if (C2392 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2392);
            }

            if (C2393 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2393);
            }

            if (C2394 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2394);
            }

            if (C2395 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2395);
            }

            if (C2396 != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(C2396);
            }

            if (Combine != "NULL")
            {
                sbSerializedRecord.Append(Utility.ExportSeparator);
                sbSerializedRecord.Append(Combine);
            }

            // With the separator written as S, a DUT of D1, C2313 holding X, one unique reference
            // R and all else unset, the record is D1SXSR and the DEF lines are 4201, 2313 and
            // 2340.
            return sbSerializedRecord.ToString();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Appends the reference field length values
        /// </summary>
        /// <param name="sbFields">Output Records</param>
        private void AppendReferenceDefs(ref StringBuilder sbFields)
        {
            // Create list of unique numbers
            string UpdatedValues = null;
            // Passing null tells CountUniqueAssetReferences not to hand back the joined string, so
            // only the count of unique references is used here.
            int count = CountUniqueAssetReferences(ref UpdatedValues);

            // Loop through count and add necessary fields.
            for (int i = 0; i < count; i++)
            {
                // Each unique reference gets a line with the same code, 2340. Duplicates removed
                // by the count produce no line, so this matches the entries AppendReferenceValues
                // writes.
                sbFields.AppendLine("2340");
            }
        }

        /// <summary>
        /// Appends the reference fields to the output.
        /// </summary>
        /// <param name="sb">Output string builder</param>
        private void AppendReferenceValues(ref StringBuilder sb)
        {
            // Create list of unique numbers
            string UpdatedValues = string.Empty;
            // A non-null argument makes CountUniqueAssetReferences replace UpdatedValues with the
            // joined references; the count it returns is ignored.
            CountUniqueAssetReferences(ref UpdatedValues);
            // The appended text starts with a separator, so it joins directly after the preceding
            // field. With no references it is empty and nothing is added.
            sb.Append(UpdatedValues);
        }

        /// <summary>
        /// Counts the "unique" asset references and returns the updated value string.
        /// </summary>
        /// <param name="UpdatedValues">Updated values with separators, null if just need count</param>
        /// <returns></returns>
        private int CountUniqueAssetReferences(ref string UpdatedValues)
        {
            // count tracks the entries appended to sb. Both are rebuilt from the current
            // properties on every call, so all three callers get the same result while the
            // references are unchanged.
            int count = 0;

            // Create string builder.
            StringBuilder sb = new StringBuilder();

            // Ref1 needs no duplicate test because the list is still empty, and count is set
            // rather than incremented since it is always 0 at this point.
            if (AssetNumberRef1 != "NULL")
            {
                sb.Append(Utility.ExportSeparator);
                sb.Append(AssetNumberRef1);
                count = 1;
            }

            // The duplicate test adds one separator to the current list and looks for separator,
            // value, separator, which matches only a whole earlier entry. With separator S and
            // list SAB, the search text is SABS: Ref2 = A looks for SAS, finds nothing and is
            // added, while Ref2 = AB finds SABS and is skipped.
            if (AssetNumberRef2 != "NULL" &&
                 !(sb.ToString() + Utility.ExportSeparator).Contains(Utility.ExportSeparator + AssetNumberRef2 + Utility.ExportSeparator))
            {
                sb.Append(Utility.ExportSeparator);
                sb.Append(AssetNumberRef2);
                count++;
            }

            // Each slot is checked only against entries kept so far, so the earliest slot holding
            // a value wins and first occurrences keep their relative order.
            if (AssetNumberRef3 != "NULL" &&
                 !(sb.ToString() + Utility.ExportSeparator).Contains(Utility.ExportSeparator + AssetNumberRef3 + Utility.ExportSeparator))
            {
                sb.Append(Utility.ExportSeparator);
                sb.Append(AssetNumberRef3);
                count++;
            }

            // String.Contains compares ordinally, so two references that differ only in letter
            // case are both kept.
            if (AssetNumberRef4 != "NULL" &&
                 !(sb.ToString() + Utility.ExportSeparator).Contains(Utility.ExportSeparator + AssetNumberRef4 + Utility.ExportSeparator))
            {
                sb.Append(Utility.ExportSeparator);
                sb.Append(AssetNumberRef4);
                count++;
            }

            // Each check rebuilds sb.ToString(), so the search always sees every entry appended by
            // the slots before it.
            if (AssetNumberRef5 != "NULL" &&
                 !(sb.ToString() + Utility.ExportSeparator).Contains(Utility.ExportSeparator + AssetNumberRef5 + Utility.ExportSeparator))
            {
                sb.Append(Utility.ExportSeparator);
                sb.Append(AssetNumberRef5);
                count++;
            }

            if (AssetNumberRef6 != "NULL" &&
                 !(sb.ToString() + Utility.ExportSeparator).Contains(Utility.ExportSeparator + AssetNumberRef6 + Utility.ExportSeparator))
            {
                sb.Append(Utility.ExportSeparator);
                sb.Append(AssetNumberRef6);
                count++;
            }

            // The append and the count increment happen together, keeping count equal to the
            // number of entries in sb.
            if (AssetNumberRef7 != "NULL" &&
                 !(sb.ToString() + Utility.ExportSeparator).Contains(Utility.ExportSeparator + AssetNumberRef7 + Utility.ExportSeparator))
            {
                sb.Append(Utility.ExportSeparator);
                sb.Append(AssetNumberRef7);
                count++;
            }

            if (AssetNumberRef8 != "NULL" &&
                 !(sb.ToString() + Utility.ExportSeparator).Contains(Utility.ExportSeparator + AssetNumberRef8 + Utility.ExportSeparator))
            {
                sb.Append(Utility.ExportSeparator);
                sb.Append(AssetNumberRef8);
                count++;
            }

            // Ref9 and Ref10 follow the same rule as the earlier slots and are skipped when they
            // repeat any kept entry.
            if (AssetNumberRef9 != "NULL" &&
                !(sb.ToString() + Utility.ExportSeparator).Contains(Utility.ExportSeparator + AssetNumberRef9 + Utility.ExportSeparator))
            {
                sb.Append(Utility.ExportSeparator);
                sb.Append(AssetNumberRef9);
                count++;
            }

            if (AssetNumberRef10 != "NULL" &&
                !(sb.ToString() + Utility.ExportSeparator).Contains(Utility.ExportSeparator + AssetNumberRef10 + Utility.ExportSeparator))
            {
                sb.Append(Utility.ExportSeparator);
                sb.Append(AssetNumberRef10);
                count++;
            }

            // Set if not null
            if (UpdatedValues != null) UpdatedValues = sb.ToString();

            // UpdatedValues is overwritten only when the caller passed a non-null string, as
            // SetFieldsAndValues and AppendReferenceValues do. AppendReferenceDefs passes null and
            // uses just the count, which runs from 0 to 10.
            return count;
        }
        #endregion
    }
}
