/*
 * Adds a fixed set of integer-keyed entries, with keys from 3374 to 3482, to a T_esriNamesMap
 * supplied by the caller, pairing each key with a value from Strings. The whole set is gated on
 * one license key flag, so when that flag is off the map is left unchanged. The keys ascend but
 * have gaps. One key comes from the FIRST_REC_OFFSET constant declared here rather than from a
 * literal.
 */
namespace LorlaRel.NDK
{
using System.Drawing.Drawing2D ;
using System.Windows.Forms ;

    public static partial  class __Global
    {
		/// <summary>
		/// Holds 3428, the key passed to the Add that sits between the literal keys 3427 and 3429,
		/// so changing this value also changes that entry's key.
		/// </summary>
		internal const int FIRST_REC_OFFSET = 3428;

		/// <summary>
		/// Returns nothing and works only by adding to the map passed in, so the caller must run it
		/// before looking up any key in the 3374 to 3482 range.
		/// </summary>
		private static void AddEsriNamesFrom3374(T_esriNamesMap names)
        {
            // The flag is read once per call, and when it is false none of the Add calls below
            // run.
            if (GISLicense.GetKeyFlag(Strings.LorlaRel_NDK_9C))
            {
names.Add(3374 , Strings.LorlaRel_NDK_9T);
names.Add(3375 , Strings.LorlaRel_NDK_9U);
names.Add(3376 , Strings.LorlaRel_NDK_9V);
names.Add(3377 , Strings.LorlaRel_NDK_9W);
names.Add(3378 , Strings.LorlaRel_NDK_9X);
names.Add(3379 , Strings.LorlaRel_NDK_9Y);
names.Add(3380 , Strings.LorlaRel_NDK_9Z);
names.Add(3381 , Strings.LorlaRel_NDK_9aa);
names.Add(3382 , Strings.LorlaRel_NDK_9ab);
names.Add(3383 , Strings.LorlaRel_NDK_9ac);
names.Add(3384 , Strings.LorlaRel_NDK_9ad);
names.Add(3385 , Strings.LorlaRel_NDK_9ae);
names.Add(3386 , Strings.LorlaRel_NDK_9af);
names.Add(3387 , Strings.LorlaRel_NDK_9ag);
// The keys step from 3387 to 3389 here, so this method never adds key 3388.
names.Add(3389 , Strings.LorlaRel_NDK_9ah);
names.Add(3390 , Strings.LorlaRel_NDK_9ai);
names.Add(3391 , Strings.LorlaRel_NDK_9aj);
names.Add(3392 , Strings.LorlaRel_NDK_9ak);
names.Add(3393 , Strings.LorlaRel_NDK_9al);
names.Add(3394 , Strings.LorlaRel_NDK_9am);
names.Add(3395 , Strings.LorlaRel_NDK_9an);
names.Add(3396 , Strings.LorlaRel_NDK_9ao);
names.Add(3397 , Strings.LorlaRel_NDK_9ap);
names.Add(3398 , Strings.LorlaRel_NDK_9aq);
names.Add(3399 , Strings.LorlaRel_NDK_9ar);
names.Add(3400 , Strings.LorlaRel_NDK_9as);
names.Add(3401 , Strings.LorlaRel_NDK_9at);
names.Add(3402 , Strings.LorlaRel_NDK_9au);
names.Add(3403 , Strings.LorlaRel_NDK_9av);
names.Add(3404 , Strings.LorlaRel_NDK_9aw);
names.Add(3405 , Strings.LorlaRel_NDK_9ax);
names.Add(3406 , Strings.LorlaRel_NDK_9ay);

// Keys 3407 through 3412 are not added, and the sequence resumes at 3413, then skips 3414.
names.Add(3413 , Strings.LorlaRel_NDK_9az);
names.Add(3415 , Strings.LorlaRel_NDK_9ba);
names.Add(3416 , Strings.LorlaRel_NDK_9bb);
names.Add(3417 , Strings.LorlaRel_NDK_9bc);
names.Add(3418 , Strings.LorlaRel_NDK_9bd);
names.Add(3419 , Strings.LorlaRel_NDK_9be);
names.Add(3420 , Strings.LorlaRel_NDK_9bf);
names.Add(3421 , Strings.LorlaRel_NDK_9bg);
names.Add(3422 , Strings.LorlaRel_NDK_9bh);
names.Add(3423 , Strings.LorlaRel_NDK_9bi);
names.Add(3424 , Strings.LorlaRel_NDK_9bj);
names.Add(3425 , Strings.LorlaRel_NDK_9bk);
names.Add(3426 , Strings.LorlaRel_NDK_9bl);
names.Add(3427 , Strings.LorlaRel_NDK_9bm);

// Because the constant is 3428, the keys 3427, 3428 and 3429 stay in an unbroken run.
names.Add(FIRST_REC_OFFSET , Strings.LorlaRel_NDK_9bn);
names.Add(3429 , Strings.LorlaRel_NDK_9bo);
names.Add(3430 , Strings.LorlaRel_NDK_9bp);
names.Add(3431 , Strings.LorlaRel_NDK_9bq);
names.Add(3432 , Strings.LorlaRel_NDK_9br);
names.Add(3433 , Strings.LorlaRel_NDK_9bs);
names.Add(3434 , Strings.LorlaRel_NDK_9bt);
names.Add(3435 , Strings.LorlaRel_NDK_9bu);
names.Add(3436 , Strings.LorlaRel_NDK_9bv);
names.Add(3437 , Strings.LorlaRel_NDK_9bw);
names.Add(3438 , Strings.LorlaRel_NDK_9bx);
names.Add(3439 , Strings.LorlaRel_NDK_9by);

names.Add(3440 , Strings.LorlaRel_NDK_9bz);
names.Add(3441 , Strings.LorlaRel_NDK_9c0);
names.Add(3442 , Strings.LorlaRel_NDK_9c1);
names.Add(3443 , Strings.LorlaRel_NDK_9c2);
names.Add(3444 , Strings.LorlaRel_NDK_9c3);
names.Add(3445 , Strings.LorlaRel_NDK_9c4);
names.Add(3446 , Strings.LorlaRel_NDK_9c5);
names.Add(3447 , Strings.LorlaRel_NDK_9c6);
names.Add(3448 , Strings.LorlaRel_NDK_9c7);

names.Add(3449 , Strings.LorlaRel_NDK_9c8);
names.Add(3450 , Strings.LorlaRel_NDK_9c9);
names.Add(3451 , Strings.LorlaRel_NDK_9ca);
names.Add(3452 , Strings.LorlaRel_NDK_9cb);
names.Add(3453 , Strings.LorlaRel_NDK_9cc);
names.Add(3454 , Strings.LorlaRel_NDK_9cd);
names.Add(3455 , Strings.LorlaRel_NDK_9ce);
names.Add(3456 , Strings.LorlaRel_NDK_9cf);
names.Add(3457 , Strings.LorlaRel_NDK_9cg);
names.Add(3458 , Strings.LorlaRel_NDK_9ch);
names.Add(3459 , Strings.LorlaRel_NDK_9ci);

// Key 3460 is skipped, and from here the keys run without gaps up to 3482.
names.Add(3461 , Strings.LorlaRel_NDK_9cj);
names.Add(3462 , Strings.LorlaRel_NDK_9ck);
names.Add(3463 , Strings.LorlaRel_NDK_9cl);
names.Add(3464 , Strings.LorlaRel_NDK_9cm);
names.Add(3465 , Strings.LorlaRel_NDK_9cn);
names.Add(3466 , Strings.LorlaRel_NDK_9co);
names.Add(3467 , Strings.LorlaRel_NDK_9cp);
names.Add(3468 , Strings.LorlaRel_NDK_9cq);
names.Add(3469 , Strings.LorlaRel_NDK_9cr);
names.Add(3470 , Strings.LorlaRel_NDK_9cs);
names.Add(3471 , Strings.LorlaRel_NDK_9ct);
names.Add(3472 , Strings.LorlaRel_NDK_9cu);
names.Add(3473 , Strings.LorlaRel_NDK_9cv);
names.Add(3474 , Strings.LorlaRel_NDK_9cw);
names.Add(3475 , Strings.LorlaRel_NDK_9cx);
names.Add(3476 , Strings.LorlaRel_NDK_9cy);
names.Add(3477 , Strings.LorlaRel_NDK_9cz);
names.Add(3478 , Strings.LorlaRel_NDK_9d0);
names.Add(3479 , Strings.LorlaRel_NDK_9d1);
names.Add(3480 , Strings.LorlaRel_NDK_9d2);
names.Add(3481 , Strings.LorlaRel_NDK_9d3);
// This is the last key added, and with the gaps counted the flagged branch adds 100 entries: 109
// keys in range minus 9 skipped.
names.Add(3482 , Strings.LorlaRel_NDK_9d4);
            }
        }
    }
}
