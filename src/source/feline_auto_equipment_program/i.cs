/*
 * Holds a fixed table of 26 MemberRecord entries. Each entry pairs two strings fetched from
 * StringTable2 by numeric key with a uint code, and the third and fourth arguments are zero in
 * every entry.
 */
using System.Windows.Forms;

public sealed class MemberTable
{
    /// <summary>
    /// This is an instance field initializer, so each new MemberTable builds its own array and
    /// makes 52 StringTable2.Get calls. Because the field is public and not readonly, callers can
    /// replace the array or edit its slots.
    /// </summary>
    public MemberRecord[] Entries = new MemberRecord[]
    {
        new MemberRecord(StringTable2.Get(2026685518), 0u, 0u, 0, StringTable2.Get(2026685887)),
        new MemberRecord(StringTable2.Get(2026685829), 1u, 0u, 0, StringTable2.Get(2026685943)),
        new MemberRecord(StringTable2.Get(2026685904), 2u, 0u, 0, StringTable2.Get(2026685890)),
        new MemberRecord(StringTable2.Get(2026685729), 3u, 0u, 0, StringTable2.Get(2026685715)),
        new MemberRecord(StringTable2.Get(2026685820), 4u, 0u, 0, StringTable2.Get(2026685806)),
        new MemberRecord(StringTable2.Get(2026685773), 5u, 0u, 0, StringTable2.Get(2026685119)),
        new MemberRecord(StringTable2.Get(2026685080), 6u, 0u, 0, StringTable2.Get(2026685066)),
        new MemberRecord(StringTable2.Get(2026685161), 7u, 0u, 0, StringTable2.Get(2026685147)),
        new MemberRecord(StringTable2.Get(2026684964), 8u, 0u, 0, StringTable2.Get(2026684950)),
        new MemberRecord(StringTable2.Get(2026685045), 9u, 0u, 0, StringTable2.Get(2026685031)),
        new MemberRecord(StringTable2.Get(2026684992), 10u, 0u, 0, StringTable2.Get(2026685362)),
        new MemberRecord(StringTable2.Get(2026685329), 11u, 0u, 0, StringTable2.Get(2026685315)),
        new MemberRecord(StringTable2.Get(2026685420), 12u, 0u, 0, StringTable2.Get(2026685406)),
        new MemberRecord(StringTable2.Get(2026685245), 13u, 0u, 0, StringTable2.Get(2026685231)), 
        new MemberRecord(StringTable2.Get(2026685193), 17u, 0u, 0, StringTable2.Get(2026685285)),
        new MemberRecord(StringTable2.Get(2026685278), 18u, 0u, 0, StringTable2.Get(2026685262)),
        new MemberRecord(StringTable2.Get(2026684564), 19u, 0u, 0, StringTable2.Get(2026684544)),
        new MemberRecord(StringTable2.Get(2026684651), 20u, 0u, 0, StringTable2.Get(2026684615)),
        new MemberRecord(StringTable2.Get(2026684455), 23u, 0u, 0, StringTable2.Get(2026684433)),
        new MemberRecord(StringTable2.Get(2026684427), 24u, 0u, 0, StringTable2.Get(2026684518)),
        new MemberRecord(StringTable2.Get(2026684854), 25u, 0u, 0, StringTable2.Get(2026684837)),
        new MemberRecord(StringTable2.Get(2026684801), 25u, 0u, 0, StringTable2.Get(2026684912)),
        new MemberRecord(StringTable2.Get(2026684892), 25u, 0u, 0, StringTable2.Get(2026684867)),
        new MemberRecord(StringTable2.Get(2026684719), 28u, 0u, 0, StringTable2.Get(2026684703)),
        new MemberRecord(StringTable2.Get(2026684799), 34u, 0u, 0, StringTable2.Get(2026684781)),
        new MemberRecord(StringTable2.Get(2026684748), 70u, 0u, 0, StringTable2.Get(2026684093))
    };
}
