/*
 * Loads weapon statistics from data.xml into the shared gunsInfo table in one forward pass of an
 * XmlReader. A gun element is matched by the exact value of its first attribute. That value picks
 * a fixed slot in gunsInfo; elements with other values are passed over. Each matching block first
 * writes the slot's fixed display and drawing values, then walks the element's attributes and
 * parses the ones that kind of weapon uses, then builds the rate text and the btFlags value. Slots
 * 0–38 and 49–70 are written, and slots 39–48 and 55–58 are left as they were. Element order in
 * the file does not matter, and a repeated name overwrites its slot with the later element's
 * values.
 */
using Microsoft.Xna.Framework;
using System.IO;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using System.Xml;
using System.Globalization;

namespace Legioner
{
    public partial class Gun
    {
        /// <summary>
        /// Produces no return value; every result is written into gunsInfo. Any parse exception, or
        /// a missing file, leaves the method early with the slots filled so far already changed and
        /// later slots untouched. Only the fields listed in a block are written, so a field whose
        /// attribute is absent keeps whatever that slot held before the call.
        /// </summary>
        public void fnReadGunsData()
        {
            // Default settings are used. Whitespace, comment and declaration nodes still reach the
            // loop, and they fail the element test below, so they are skipped without any setting.
            XmlReaderSettings Settings = new XmlReaderSettings();
            // The path is relative, so data.xml is looked up from the process's working location
            // and not through the content pipeline. The reader is forward-only. Each gun element
            // is seen once, in document order, and the blocks below cannot go back to an earlier
            // node.
            XmlReader reader = XmlReader.Create(@"data.xml", Settings);

            // Read moves to the next node and returns false at the end of the document, which ends
            // the loop. After a gun block the reader is left on that element's last attribute.
            // Read then moves on to the node after the element's start tag, so no gun element is
            // visited twice.
            while (reader.Read())
            {
                // The && checks short-circuit, so Name and GetAttribute(0) are only read for
                // element nodes named gun. GetAttribute(0) is the first attribute by position, so
                // the gun's name must be written first in the tag, and the same text in a later
                // attribute does not match. The comparison is ordinal and case-sensitive: "L AC
                // T1" matches, but "l ac t1" or "L AC T1 " with a trailing space does not. Every
                // later block repeats this test with its own name and slot.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L AC T1")
                {
                    // These fixed values are written before any attribute is read, so the XML
                    // cannot override them. For slot 0, btGunType equals the slot index. This also
                    // holds for slots 1–38 and 59–70, but not for the Pioneer and Mentor slots
                    // further down.
                    gunsInfo[0].btGunType = 0;
                    gunsInfo[0].strName = "L AC T1";
                    // btTypeName is 0 for all twelve slots 0–11. The later groups use 1 (lasers),
                    // 2 (missiles and flak), 3 (mortars), 4 (BFG and Mentor), 5 (Tesla and
                    // Pioneer) and 6 (the Leech slot).
                    gunsInfo[0].btTypeName = 0;
                    // Slot 0 uses index 0 for the texture and for all four radius and angle
                    // numbers. Most slots use one number for all five fields. The mortar slots are
                    // the exception: their texture number differs from their radius and angle
                    // numbers.
                    gunsInfo[0].btGunTextureNumber = 0;
                    gunsInfo[0].btGunsRadiusesNumbeer = 0;
                    gunsInfo[0].btGunsAngelesNumbeer = 0;
                    gunsInfo[0].btBulletsRadiusesNumbeer = 0;
                    gunsInfo[0].btBulletsAngelesNumbeer = 0;
                    // The twelve AC slots all set btBulletSpritesCount to 0. Only the plain
                    // missiles (3), the FOF missiles (1), and the BFG and Mentor slots (2) set a
                    // non-zero count.
                    gunsInfo[0].btBulletSpritesCount = 0;

                    // Moves the reader onto attribute index 0, the one just compared. The return
                    // value is not checked, but it cannot be false here: GetAttribute(0) has
                    // already found an attribute, because it throws when there is none.
                    reader.MoveToFirstAttribute();
                    // The index i and the reader's attribute position move in step, because
                    // MoveToNextAttribute runs once at the end of each pass. reader.Name is
                    // therefore the name of attribute i, and GetAttribute(i) is that same
                    // attribute's value. The tests are separate ifs rather than else-if, so each
                    // attribute is compared against every name; as the names differ, at most one
                    // matches.
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        // byte.Parse accepts 0–255 written as a plain integer. A value such as
                        // "256" throws OverflowException and "" or "3.0" throws FormatException.
                        // Either exception ends the whole load at this attribute.
                        if (reader.Name == "lv")
                        {
                            gunsInfo[0].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        // btType comes from the file, unlike btGunType and btTypeName, which were
                        // fixed above. The three fields are independent: the XML can set btType to
                        // any byte without affecting the other two.
                        if (reader.Name == "type")
                        {
                            gunsInfo[0].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        // feedback is copied without change or range check beyond the 0–255 limit
                        // of byte.Parse.
                        if (reader.Name == "feedback")
                        {
                            gunsInfo[0].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        // dmg is read as a 16-bit short, so values from −32768 to 32767 are
                        // accepted. A larger number such as 40000 throws. This value also becomes
                        // the strRate text after the loop.
                        if (reader.Name == "dmg")
                        {
                            gunsInfo[0].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        // The stored number is one less than the file value: dg 1 gives 0 and dg 3
                        // gives 2. A dg of 0 becomes −1, and the byte cast wraps it to 255 unless
                        // the project compiles in checked mode.
                        if (reader.Name == "dg")
                        {
                            gunsInfo[0].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        // int.Parse requires a whole number, and the result widens to float: "12"
                        // is stored as 12f. A value like "2.5" throws FormatException here. Only
                        // the Mentor blocks near the end read ds with float.Parse.
                        if (reader.Name == "ds")
                        {
                            gunsInfo[0].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        // Converts the file's bps into the stored shReloadSpeed by integer
                        // division into 120, so the remainder is dropped. bps 4 gives 30, bps 7
                        // gives 17 (not 17.14), bps 200 gives 0, and bps 0 throws
                        // DivideByZeroException.
                        if (reader.Name == "bps")
                        {
                            gunsInfo[0].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        // The dp value decides btFlags after the loop, so it must be read before
                        // that step. This is guaranteed because the flag test comes after the
                        // whole attribute loop.
                        if (reader.Name == "dp")
                        {
                            gunsInfo[0].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        // cost is a short, so a price above 32767 fails to parse.
                        if (reader.Name == "cost")
                        {
                            gunsInfo[0].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        // clip is limited to 0–255 by byte.Parse.
                        if (reader.Name == "clip")
                        {
                            gunsInfo[0].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        // clip_reload is stored exactly as written, unlike bps, which is converted
                        // by the division above. A file value of 90 stays 90.
                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[0].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Advances to the next attribute for the next pass. On the last attribute
                        // it returns false and the reader stays put; the loop still ends, because
                        // it is bounded by AttributeCount and not by this return value.
                        reader.MoveToNextAttribute();
                    }

                    // strRate is the plain decimal text of the damage: dmg 25 gives "25" and dmg
                    // −3 gives "-3". Only the flak slots append a second number.
                    gunsInfo[0].strRate = gunsInfo[0].shLoss.ToString();

                    // A zero dp gives btFlags 0 and any non-zero dp gives 2, so dp 1 and dp 200
                    // produce the same flag. With no dp attribute, btDisorderRate keeps the value
                    // the slot held before, because this block never resets it.
                    if (gunsInfo[0].btDisorderRate == 0)
                        gunsInfo[0].btFlags = 0;
                    else
                        gunsInfo[0].btFlags = 2;

                    // Skips the remaining name tests for this node. The reader now sits on an
                    // attribute, so those tests would all fail anyway; continue just avoids
                    // running them.
                    continue;
                }

                // Slot 1 is filled only by a gun element whose first attribute is exactly "L AC
                // T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L AC T2")
                {
                    // Apart from btGunType 1 and the name, the fixed values match slot 0: type
                    // name 0, index 0 for texture, radii and angles, and no bullet sprites.
                    gunsInfo[1].btGunType = 1;
                    gunsInfo[1].strName = "L AC T2";
                    gunsInfo[1].btTypeName = 0;
                    gunsInfo[1].btGunTextureNumber = 0;
                    gunsInfo[1].btGunsRadiusesNumbeer = 0;
                    gunsInfo[1].btGunsAngelesNumbeer = 0;
                    gunsInfo[1].btBulletsRadiusesNumbeer = 0;
                    gunsInfo[1].btBulletsAngelesNumbeer = 0;
                    gunsInfo[1].btBulletSpritesCount = 0;

                    // Positions the reader on the first attribute of the "L AC T2" element,
                    // starting the same attribute walk used for slot 0.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[1].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[1].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[1].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[1].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 1, a dg of 2 stores 1 and a dg of 5 stores 4.
                            gunsInfo[1].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[1].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 1, bps 3 stores 40 and bps 6 stores 20. Any bps above 120
                            // stores 0.
                            gunsInfo[1].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dp")
                        {
                            // As in slot 0, dp is the only attribute here that affects btFlags.
                            gunsInfo[1].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[1].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[1].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[1].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Advancing here keeps attribute i paired with GetAttribute(i) for the "L
                        // AC T2" element.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[1].strRate = gunsInfo[1].shLoss.ToString();

                    // Slot 1 gets btFlags 2 when dp is non-zero and 0 when it is zero.
                    if (gunsInfo[1].btDisorderRate == 0)
                        gunsInfo[1].btFlags = 0;
                    else
                        gunsInfo[1].btFlags = 2;

                    // Leaves slot 1 done and returns to Read for the next node.
                    continue;
                }

                // Matches "L Burst-AC T1" exactly; a space around the hyphen, as in "L Burst - AC
                // T1", does not match.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Burst-AC T1")
                {
                    gunsInfo[2].btGunType = 2;
                    gunsInfo[2].strName = "L Burst-AC T1";
                    gunsInfo[2].btTypeName = 0;
                    // Slot 2 uses index 3 for its texture and its four radius and angle numbers.
                    // It is the only AC slot not on the 0/1/2 pattern; its T2 partner in slot 3
                    // uses 0.
                    gunsInfo[2].btGunTextureNumber = 3;
                    gunsInfo[2].btGunsRadiusesNumbeer = 3;
                    gunsInfo[2].btGunsAngelesNumbeer = 3;
                    gunsInfo[2].btBulletsRadiusesNumbeer = 3;
                    gunsInfo[2].btBulletsAngelesNumbeer = 3;
                    // Slot 2 has no bullet sprites, like the other AC slots.
                    gunsInfo[2].btBulletSpritesCount = 0;
                    // Moves onto the first attribute of the "L Burst-AC T1" element. This is safe
                    // because GetAttribute(0) already found it.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[2].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[2].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[2].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[2].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 2, a dg of 3 stores 2.
                            gunsInfo[2].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[2].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 2, bps 10 stores 12 and bps 9 stores 13, since 120 / 9 =
                            // 13.33 is truncated.
                            gunsInfo[2].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dp")
                        {
                            // dp for slot 2 is read with byte limits; "-1" throws
                            // OverflowException.
                            gunsInfo[2].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[2].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[2].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[2].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // The next attribute of the slot 2 element becomes current for the next
                        // pass.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[2].strRate = gunsInfo[2].shLoss.ToString();

                    // Slot 2's flag follows the same zero/non-zero rule on dp as slots 0 and 1.
                    if (gunsInfo[2].btDisorderRate == 0)
                        gunsInfo[2].btFlags = 0;
                    else
                        gunsInfo[2].btFlags = 2;

                    // The rest of the name tests are skipped once slot 2 is filled.
                    continue;
                }

                // Slot 3 takes the gun element whose first attribute is "L Burst-AC T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Burst-AC T2")
                {
                    gunsInfo[3].btGunType = 3;
                    gunsInfo[3].strName = "L Burst-AC T2";
                    gunsInfo[3].btTypeName = 0;
                    // Slot 3 uses index 0 for texture, radii and angles, like slots 0 and 1 and
                    // unlike its T1 partner in slot 2, which uses 3.
                    gunsInfo[3].btGunTextureNumber = 0;
                    gunsInfo[3].btGunsRadiusesNumbeer = 0;
                    gunsInfo[3].btGunsAngelesNumbeer = 0;
                    gunsInfo[3].btBulletsRadiusesNumbeer = 0;
                    gunsInfo[3].btBulletsAngelesNumbeer = 0;
                    gunsInfo[3].btBulletSpritesCount = 0;

                    // Begins the attribute walk of the "L Burst-AC T2" element at index 0.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[3].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[3].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[3].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[3].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 3, a dg of 4 stores 3; a dg of 0 wraps to 255.
                            gunsInfo[3].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[3].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 3, bps 8 stores 15 and bps 5 stores 24.
                            gunsInfo[3].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dp")
                        {
                            // The dp read here is the only input to slot 3's btFlags.
                            gunsInfo[3].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[3].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[3].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[3].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Keeps the reader's attribute position matched to index i for slot 3.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[3].strRate = gunsInfo[3].shLoss.ToString();

                    // dp 0 gives slot 3 btFlags 0; any other dp gives 2.
                    if (gunsInfo[3].btDisorderRate == 0)
                        gunsInfo[3].btFlags = 0;
                    else
                        gunsInfo[3].btFlags = 2;

                    // Slot 3 is complete, so the loop moves on.
                    continue;
                }

                // Slot 4 is filled by the element named "M AC T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M AC T1")
                {
                    gunsInfo[4].btGunType = 4;
                    gunsInfo[4].strName = "M AC T1";
                    gunsInfo[4].btTypeName = 0;
                    // Slot 4 and the other medium AC slots (5, 6 and 7) use index 1 for texture,
                    // radii and angles.
                    gunsInfo[4].btGunTextureNumber = 1;
                    gunsInfo[4].btGunsRadiusesNumbeer = 1;
                    gunsInfo[4].btGunsAngelesNumbeer = 1;
                    gunsInfo[4].btBulletsRadiusesNumbeer = 1;
                    gunsInfo[4].btBulletsAngelesNumbeer = 1;
                    // As with every AC slot, no bullet sprites are set for slot 4.
                    gunsInfo[4].btBulletSpritesCount = 0;
                    // Puts the reader on attribute 0 of the "M AC T1" element.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[4].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[4].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[4].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[4].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 4, a dg of 6 stores 5.
                            gunsInfo[4].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            // For slot 4, ds "30" stores 30f; a ds written with a decimal point
                            // throws here.
                            gunsInfo[4].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 4, bps 2 stores 60 and bps 1 stores 120, the largest
                            // positive result.
                            gunsInfo[4].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dp")
                        {
                            // Slot 4's dp later decides whether bit value 2 is set in btFlags.
                            gunsInfo[4].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[4].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[4].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[4].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Steps to the next attribute of the slot 4 element.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[4].strRate = gunsInfo[4].shLoss.ToString();

                    // Slot 4 follows the AC flag rule: 2 when dp is non-zero, otherwise 0.
                    if (gunsInfo[4].btDisorderRate == 0)
                        gunsInfo[4].btFlags = 0;
                    else
                        gunsInfo[4].btFlags = 2;

                    // No other name test runs for this node once slot 4 is written.
                    continue;
                }

                // Slot 5 is filled by "M AC T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M AC T2")
                {
                    gunsInfo[5].btGunType = 5;
                    gunsInfo[5].strName = "M AC T2";
                    gunsInfo[5].btTypeName = 0;
                    // Slot 5 shares index 1 with slot 4 for texture, radii and angles.
                    gunsInfo[5].btGunTextureNumber = 1;
                    gunsInfo[5].btGunsRadiusesNumbeer = 1;
                    gunsInfo[5].btGunsAngelesNumbeer = 1;
                    gunsInfo[5].btBulletsRadiusesNumbeer = 1;
                    gunsInfo[5].btBulletsAngelesNumbeer = 1;
                    gunsInfo[5].btBulletSpritesCount = 0;

                    // Starts the attribute walk for the "M AC T2" element.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[5].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[5].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[5].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[5].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 5, dg 1 stores 0.
                            gunsInfo[5].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[5].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 5, bps 12 stores 10 and bps 11 also stores 10, since 10.9
                            // is truncated.
                            gunsInfo[5].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dp")
                        {
                            // dp for slot 5 is stored as given; only its being zero or not matters
                            // for the flag.
                            gunsInfo[5].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[5].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[5].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[5].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Advances the slot 5 attribute position to match the next i.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[5].strRate = gunsInfo[5].shLoss.ToString();

                    // Slot 5 gets btFlags 2 for a non-zero dp.
                    if (gunsInfo[5].btDisorderRate == 0)
                        gunsInfo[5].btFlags = 0;
                    else
                        gunsInfo[5].btFlags = 2;

                    // Ends slot 5's block and continues reading.
                    continue;
                }

                // Slot 6 is filled by "M Burst-AC T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Burst-AC T1")
                {
                    gunsInfo[6].btGunType = 6;
                    gunsInfo[6].strName = "M Burst-AC T1";
                    gunsInfo[6].btTypeName = 0;
                    // Slot 6 uses index 1, like the other medium AC slots. Unlike the light burst
                    // T1 in slot 2, it does not get a separate index.
                    gunsInfo[6].btGunTextureNumber = 1;
                    gunsInfo[6].btGunsRadiusesNumbeer = 1;
                    gunsInfo[6].btGunsAngelesNumbeer = 1;
                    gunsInfo[6].btBulletsRadiusesNumbeer = 1;
                    gunsInfo[6].btBulletsAngelesNumbeer = 1;
                    gunsInfo[6].btBulletSpritesCount = 0;
                    // Attribute walk for "M Burst-AC T1" starts here.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[6].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[6].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[6].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[6].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 6, a dg of 3 stores 2.
                            gunsInfo[6].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[6].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 6, bps 16 stores 7 and bps 24 stores 5.
                            gunsInfo[6].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dp")
                        {
                            // As in the other AC blocks, a missing dp leaves slot 6's earlier
                            // btDisorderRate in place.
                            gunsInfo[6].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[6].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[6].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[6].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next "M Burst-AC T1" attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[6].strRate = gunsInfo[6].shLoss.ToString();

                    // Slot 6's flag comes from dp alone.
                    if (gunsInfo[6].btDisorderRate == 0)
                        gunsInfo[6].btFlags = 0;
                    else
                        gunsInfo[6].btFlags = 2;

                    // Slot 6 is written, so this node needs no further tests.
                    continue;
                }

                // Slot 7 is filled by "M Burst-AC T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Burst-AC T2")
                {
                    gunsInfo[7].btGunType = 7;
                    gunsInfo[7].strName = "M Burst-AC T2";
                    gunsInfo[7].btTypeName = 0;
                    // Slot 7 uses index 1 for texture, radii and angles, the same as slots 4–6.
                    gunsInfo[7].btGunTextureNumber = 1;
                    gunsInfo[7].btGunsRadiusesNumbeer = 1;
                    gunsInfo[7].btGunsAngelesNumbeer = 1;
                    gunsInfo[7].btBulletsRadiusesNumbeer = 1;
                    gunsInfo[7].btBulletsAngelesNumbeer = 1;
                    gunsInfo[7].btBulletSpritesCount = 0;

                    // Begins reading the "M Burst-AC T2" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[7].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[7].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[7].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[7].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 7, a dg of 2 stores 1.
                            gunsInfo[7].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[7].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 7, bps 13 stores 9 and bps 25 stores 4.
                            gunsInfo[7].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dp")
                        {
                            // The dp for slot 7 feeds the flag test after the loop.
                            gunsInfo[7].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[7].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[7].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[7].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Keeps index and position together for the slot 7 element.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[7].strRate = gunsInfo[7].shLoss.ToString();

                    // Slot 7: dp 0 gives 0, anything else gives 2.
                    if (gunsInfo[7].btDisorderRate == 0)
                        gunsInfo[7].btFlags = 0;
                    else
                        gunsInfo[7].btFlags = 2;

                    // Slot 7 finished.
                    continue;
                }

                // Slot 8 is filled by "H AC T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H AC T1")
                {
                    gunsInfo[8].btGunType = 8;
                    gunsInfo[8].strName = "H AC T1";
                    gunsInfo[8].btTypeName = 0;
                    // Slot 8 and the other heavy AC slots (9, 10 and 11) use index 2 for texture,
                    // radii and angles.
                    gunsInfo[8].btGunTextureNumber = 2;
                    gunsInfo[8].btGunsRadiusesNumbeer = 2;
                    gunsInfo[8].btGunsAngelesNumbeer = 2;
                    gunsInfo[8].btBulletsRadiusesNumbeer = 2;
                    gunsInfo[8].btBulletsAngelesNumbeer = 2;
                    gunsInfo[8].btBulletSpritesCount = 0;

                    // Starts the walk over the "H AC T1" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[8].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[8].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[8].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[8].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 8, a dg of 10 stores 9.
                            gunsInfo[8].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[8].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 8, bps 50 stores 2 and bps 61 stores 1.
                            gunsInfo[8].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dp")
                        {
                            // dp for slot 8 must fit a byte.
                            gunsInfo[8].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[8].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[8].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[8].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 8 attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[8].strRate = gunsInfo[8].shLoss.ToString();

                    // Slot 8's btFlags is 2 or 0 depending on dp.
                    if (gunsInfo[8].btDisorderRate == 0)
                        gunsInfo[8].btFlags = 0;
                    else
                        gunsInfo[8].btFlags = 2;

                    // Slot 8 done, so the loop continues with the next node.
                    continue;
                }

                // Slot 9 is filled by "H AC T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H AC T2")
                {
                    gunsInfo[9].btGunType = 9;
                    gunsInfo[9].strName = "H AC T2";
                    gunsInfo[9].btTypeName = 0;
                    // Slot 9 shares heavy index 2 with slot 8.
                    gunsInfo[9].btGunTextureNumber = 2;
                    gunsInfo[9].btGunsRadiusesNumbeer = 2;
                    gunsInfo[9].btGunsAngelesNumbeer = 2;
                    gunsInfo[9].btBulletsRadiusesNumbeer = 2;
                    gunsInfo[9].btBulletsAngelesNumbeer = 2;
                    gunsInfo[9].btBulletSpritesCount = 0;

                    // Reader goes to the first "H AC T2" attribute.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[9].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[9].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[9].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[9].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 9, a dg of 4 stores 3.
                            gunsInfo[9].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[9].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 9, bps −4 parses and stores −30; the division keeps the
                            // sign.
                            gunsInfo[9].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dp")
                        {
                            // Slot 9 reads dp, and no other field of this block changes btFlags.
                            gunsInfo[9].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[9].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[9].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[9].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next attribute for the slot 9 element.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[9].strRate = gunsInfo[9].shLoss.ToString();

                    // Slot 9 follows the zero/non-zero dp rule.
                    if (gunsInfo[9].btDisorderRate == 0)
                        gunsInfo[9].btFlags = 0;
                    else
                        gunsInfo[9].btFlags = 2;

                    // Slot 9 finished.
                    continue;
                }

                // Slot 10 is filled by "H Burst-AC T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Burst-AC T1")
                {
                    gunsInfo[10].btGunType = 10;
                    gunsInfo[10].strName = "H Burst-AC T1";
                    gunsInfo[10].btTypeName = 0;
                    // Slot 10 uses heavy index 2, the same as slots 8, 9 and 11.
                    gunsInfo[10].btGunTextureNumber = 2;
                    gunsInfo[10].btGunsRadiusesNumbeer = 2;
                    gunsInfo[10].btGunsAngelesNumbeer = 2;
                    gunsInfo[10].btBulletsRadiusesNumbeer = 2;
                    gunsInfo[10].btBulletsAngelesNumbeer = 2;
                    gunsInfo[10].btBulletSpritesCount = 0;

                    // Walk over the "H Burst-AC T1" attributes starts at index 0.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[10].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[10].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[10].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[10].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 10, a dg of 8 stores 7.
                            gunsInfo[10].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[10].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 10, bps 60 stores 2 and bps 121 stores 0.
                            gunsInfo[10].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dp")
                        {
                            // dp for slot 10 goes into btDisorderRate, which is tested below.
                            gunsInfo[10].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[10].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[10].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[10].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Steps through the slot 10 attributes one by one.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[10].strRate = gunsInfo[10].shLoss.ToString();

                    // Slot 10's btFlags becomes 2 when dp is non-zero.
                    if (gunsInfo[10].btDisorderRate == 0)
                        gunsInfo[10].btFlags = 0;
                    else
                        gunsInfo[10].btFlags = 2;

                    // Slot 10 written; further name tests are skipped.
                    continue;
                }

                // Slot 11, the last AC slot, is filled by "H Burst-AC T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Burst-AC T2")
                {
                    gunsInfo[11].btGunType = 11;
                    gunsInfo[11].strName = "H Burst-AC T2";
                    gunsInfo[11].btTypeName = 0;
                    // Slot 11 uses heavy index 2.
                    gunsInfo[11].btGunTextureNumber = 2;
                    gunsInfo[11].btGunsRadiusesNumbeer = 2;
                    gunsInfo[11].btGunsAngelesNumbeer = 2;
                    gunsInfo[11].btBulletsRadiusesNumbeer = 2;
                    gunsInfo[11].btBulletsAngelesNumbeer = 2;
                    gunsInfo[11].btBulletSpritesCount = 0;

                    // Begins the "H Burst-AC T2" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[11].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[11].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[11].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[11].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 11, a dg of 5 stores 4.
                            gunsInfo[11].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[11].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 11, bps 15 stores 8 and bps 20 stores 6.
                            gunsInfo[11].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dp")
                        {
                            // Slot 11's dp follows the same rule as in the other eleven AC slots.
                            gunsInfo[11].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[11].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[11].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[11].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 11 attribute.
                        reader.MoveToNextAttribute();
                    }
                    // Slot 11's rate text is just the damage number, for example "60" for dmg 60.
                    gunsInfo[11].strRate = gunsInfo[11].shLoss.ToString();

                    // Slot 11 gets btFlags 0 or 2 from dp, closing the AC group.
                    if (gunsInfo[11].btDisorderRate == 0)
                        gunsInfo[11].btFlags = 0;
                    else
                        gunsInfo[11].btFlags = 2;

                    // Slot 11 finished.
                    continue;
                }

                // Slot 12 starts the twelve laser slots (12–23), matched by "L Laser T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Laser T1")
                {
                    gunsInfo[12].btGunType = 12;
                    gunsInfo[12].strName = "L Laser T1";
                    // Every laser slot has btTypeName 1.
                    gunsInfo[12].btTypeName = 1;
                    // The light lasers (slots 12–15) use index 12 for texture, radii and angles.
                    // Medium lasers use 13 and heavy lasers 14.
                    gunsInfo[12].btGunTextureNumber = 12;
                    gunsInfo[12].btGunsRadiusesNumbeer = 12;
                    gunsInfo[12].btGunsAngelesNumbeer = 12;
                    gunsInfo[12].btBulletsRadiusesNumbeer = 12;
                    gunsInfo[12].btBulletsAngelesNumbeer = 12;
                    // Laser slots have no bullet sprites.
                    gunsInfo[12].btBulletSpritesCount = 0;
                    // Starts the walk over the "L Laser T1" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[12].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[12].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[12].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[12].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 12, a dg of 1 stores 0.
                            gunsInfo[12].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[12].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 12, bps 30 stores 4 and bps 40 stores 3.
                            gunsInfo[12].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        // Laser blocks read gauss in place of the AC blocks' dp, and any dp
                        // attribute on a laser element is ignored. gauss is a byte, so 0–255.
                        if (reader.Name == "gauss")
                        {
                            gunsInfo[12].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[12].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[12].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[12].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Advances to the next "L Laser T1" attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[12].strRate = gunsInfo[12].shLoss.ToString();

                    // Laser flags come from gauss: 0 gives btFlags 0 and any non-zero value gives
                    // 4. A missing gauss attribute leaves the slot's earlier gauss value in
                    // control.
                    if (gunsInfo[12].gauss == 0)
                        gunsInfo[12].btFlags = 0;
                    else
                        gunsInfo[12].btFlags = 4;

                    // Slot 12 complete.
                    continue;
                }

                // Slot 13 is filled by "L Laser T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Laser T2")
                {
                    gunsInfo[13].btGunType = 13;
                    gunsInfo[13].strName = "L Laser T2";
                    gunsInfo[13].btTypeName = 1;
                    // Slot 13 shares light-laser index 12 with slots 12, 14 and 15.
                    gunsInfo[13].btGunTextureNumber = 12;
                    gunsInfo[13].btGunsRadiusesNumbeer = 12;
                    gunsInfo[13].btGunsAngelesNumbeer = 12;
                    gunsInfo[13].btBulletsRadiusesNumbeer = 12;
                    gunsInfo[13].btBulletsAngelesNumbeer = 12;
                    gunsInfo[13].btBulletSpritesCount = 0;
                    // Starts the "L Laser T2" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[13].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[13].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[13].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[13].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 13, a dg of 2 stores 1.
                            gunsInfo[13].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[13].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 13, bps 24 stores 5.
                            gunsInfo[13].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "gauss")
                        {
                            // gauss for slot 13 decides whether btFlags is 4.
                            gunsInfo[13].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[13].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[13].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[13].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 13 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[13].strRate = gunsInfo[13].shLoss.ToString();

                    // Slot 13: gauss 0 gives btFlags 0, otherwise 4.
                    if (gunsInfo[13].gauss == 0)
                        gunsInfo[13].btFlags = 0;
                    else
                        gunsInfo[13].btFlags = 4;

                    // Slot 13 done.
                    continue;
                }

                // Slot 14 is filled by "L Hyper Laser T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Hyper Laser T1")
                {
                    gunsInfo[14].btGunType = 14;
                    gunsInfo[14].strName = "L Hyper Laser T1";
                    gunsInfo[14].btTypeName = 1;
                    // Although the name differs, slot 14 uses the same light-laser index 12 as
                    // slots 12 and 13.
                    gunsInfo[14].btGunTextureNumber = 12;
                    gunsInfo[14].btGunsRadiusesNumbeer = 12;
                    gunsInfo[14].btGunsAngelesNumbeer = 12;
                    gunsInfo[14].btBulletsRadiusesNumbeer = 12;
                    gunsInfo[14].btBulletsAngelesNumbeer = 12;
                    gunsInfo[14].btBulletSpritesCount = 0;

                    // Begins walking the "L Hyper Laser T1" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[14].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[14].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[14].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[14].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 14, a dg of 3 stores 2.
                            gunsInfo[14].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[14].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 14, bps 10 stores 12.
                            gunsInfo[14].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "gauss")
                        {
                            // As in the other laser blocks, gauss alone drives slot 14's flag.
                            gunsInfo[14].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[14].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[14].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[14].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next attribute for slot 14.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[14].strRate = gunsInfo[14].shLoss.ToString();

                    // Slot 14's btFlags is 4 when gauss is non-zero.
                    if (gunsInfo[14].gauss == 0)
                        gunsInfo[14].btFlags = 0;
                    else
                        gunsInfo[14].btFlags = 4;

                    // Slot 14 finished.
                    continue;
                }

                // Slot 15 is filled by "L Hyper Laser T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Hyper Laser T2")
                {
                    gunsInfo[15].btGunType = 15;
                    gunsInfo[15].strName = "L Hyper Laser T2";
                    gunsInfo[15].btTypeName = 1;
                    // Slot 15 uses light-laser index 12.
                    gunsInfo[15].btGunTextureNumber = 12;
                    gunsInfo[15].btGunsRadiusesNumbeer = 12;
                    gunsInfo[15].btGunsAngelesNumbeer = 12;
                    gunsInfo[15].btBulletsRadiusesNumbeer = 12;
                    gunsInfo[15].btBulletsAngelesNumbeer = 12;
                    gunsInfo[15].btBulletSpritesCount = 0;
                    // Starts the walk for "L Hyper Laser T2".
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[15].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[15].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[15].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[15].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 15, a dg of 6 stores 5.
                            gunsInfo[15].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[15].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 15, bps 7 stores 17.
                            gunsInfo[15].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "gauss")
                        {
                            // gauss for slot 15 is parsed as a byte; "300" throws.
                            gunsInfo[15].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[15].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[15].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[15].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves through the slot 15 attributes.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[15].strRate = gunsInfo[15].shLoss.ToString();

                    // Slot 15 follows the gauss rule: 0 or 4.
                    if (gunsInfo[15].gauss == 0)
                        gunsInfo[15].btFlags = 0;
                    else
                        gunsInfo[15].btFlags = 4;

                    // Slot 15 complete.
                    continue;
                }

                // Slot 16 is filled by "M Laser T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Laser T1")
                {
                    gunsInfo[16].btGunType = 16;
                    gunsInfo[16].strName = "M Laser T1";
                    gunsInfo[16].btTypeName = 1;
                    // The medium lasers (slots 16–19) use index 13 for texture, radii and angles.
                    gunsInfo[16].btGunTextureNumber = 13;
                    gunsInfo[16].btGunsRadiusesNumbeer = 13;
                    gunsInfo[16].btGunsAngelesNumbeer = 13;
                    gunsInfo[16].btBulletsRadiusesNumbeer = 13;
                    gunsInfo[16].btBulletsAngelesNumbeer = 13;
                    gunsInfo[16].btBulletSpritesCount = 0;

                    // Walk over the "M Laser T1" attributes begins.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[16].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[16].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[16].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[16].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 16, a dg of 4 stores 3.
                            gunsInfo[16].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[16].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 16, bps 3 stores 40.
                            gunsInfo[16].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "gauss")
                        {
                            // gauss here feeds slot 16's flag test.
                            gunsInfo[16].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[16].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[16].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[16].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 16 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[16].strRate = gunsInfo[16].shLoss.ToString();

                    // Slot 16 gets btFlags 4 when gauss is non-zero.
                    if (gunsInfo[16].gauss == 0)
                        gunsInfo[16].btFlags = 0;
                    else
                        gunsInfo[16].btFlags = 4;

                    // Slot 16 written.
                    continue;
                }

                // Slot 17 is filled by "M Laser T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Laser T2")
                {
                    gunsInfo[17].btGunType = 17;
                    gunsInfo[17].strName = "M Laser T2";
                    gunsInfo[17].btTypeName = 1;
                    // Slot 17 shares medium-laser index 13 with slot 16.
                    gunsInfo[17].btGunTextureNumber = 13;
                    gunsInfo[17].btGunsRadiusesNumbeer = 13;
                    gunsInfo[17].btGunsAngelesNumbeer = 13;
                    gunsInfo[17].btBulletsRadiusesNumbeer = 13;
                    gunsInfo[17].btBulletsAngelesNumbeer = 13;
                    gunsInfo[17].btBulletSpritesCount = 0;
                    // Starts reading the "M Laser T2" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[17].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[17].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[17].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[17].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 17, a dg of 2 stores 1.
                            gunsInfo[17].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[17].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 17, bps 6 stores 20.
                            gunsInfo[17].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "gauss")
                        {
                            // Slot 17's gauss decides its flag.
                            gunsInfo[17].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[17].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[17].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[17].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 17 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[17].strRate = gunsInfo[17].shLoss.ToString();

                    // Slot 17's btFlags is 0 or 4.
                    if (gunsInfo[17].gauss == 0)
                        gunsInfo[17].btFlags = 0;
                    else
                        gunsInfo[17].btFlags = 4;

                    // Slot 17 done.
                    continue;
                }

                // Slot 18 is filled by "M Hyper Laser T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Hyper Laser T1")
                {
                    gunsInfo[18].btGunType = 18;
                    gunsInfo[18].strName = "M Hyper Laser T1";
                    gunsInfo[18].btTypeName = 1;
                    // Slot 18 uses medium-laser index 13.
                    gunsInfo[18].btGunTextureNumber = 13;
                    gunsInfo[18].btGunsRadiusesNumbeer = 13;
                    gunsInfo[18].btGunsAngelesNumbeer = 13;
                    gunsInfo[18].btBulletsRadiusesNumbeer = 13;
                    gunsInfo[18].btBulletsAngelesNumbeer = 13;
                    gunsInfo[18].btBulletSpritesCount = 0;
                    // Begins the "M Hyper Laser T1" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[18].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[18].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[18].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[18].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 18, a dg of 8 stores 7.
                            gunsInfo[18].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[18].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 18, bps 9 stores 13.
                            gunsInfo[18].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "gauss")
                        {
                            // gauss for slot 18 is the flag input.
                            gunsInfo[18].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[18].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[18].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[18].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next attribute for slot 18.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[18].strRate = gunsInfo[18].shLoss.ToString();

                    // Slot 18 follows the gauss rule.
                    if (gunsInfo[18].gauss == 0)
                        gunsInfo[18].btFlags = 0;
                    else
                        gunsInfo[18].btFlags = 4;

                    // Slot 18 finished.
                    continue;
                }

                // Slot 19 is filled by "M Hyper Laser T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Hyper Laser T2")
                {
                    gunsInfo[19].btGunType = 19;
                    gunsInfo[19].strName = "M Hyper Laser T2";
                    gunsInfo[19].btTypeName = 1;
                    // Slot 19 uses medium-laser index 13, the last medium laser.
                    gunsInfo[19].btGunTextureNumber = 13;
                    gunsInfo[19].btGunsRadiusesNumbeer = 13;
                    gunsInfo[19].btGunsAngelesNumbeer = 13;
                    gunsInfo[19].btBulletsRadiusesNumbeer = 13;
                    gunsInfo[19].btBulletsAngelesNumbeer = 13;
                    gunsInfo[19].btBulletSpritesCount = 0;
                    // Starts walking the "M Hyper Laser T2" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[19].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[19].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[19].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[19].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 19, a dg of 5 stores 4.
                            gunsInfo[19].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[19].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 19, bps 4 stores 30.
                            gunsInfo[19].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "gauss")
                        {
                            // Slot 19's gauss value decides btFlags.
                            gunsInfo[19].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[19].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[19].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[19].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves on through the slot 19 attributes.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[19].strRate = gunsInfo[19].shLoss.ToString();

                    // Slot 19 gets 4 for a non-zero gauss.
                    if (gunsInfo[19].gauss == 0)
                        gunsInfo[19].btFlags = 0;
                    else
                        gunsInfo[19].btFlags = 4;

                    // Slot 19 complete.
                    continue;
                }

                // Slot 20 is filled by "H Laser T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Laser T1")
                {
                    gunsInfo[20].btGunType = 20;
                    gunsInfo[20].strName = "H Laser T1";
                    gunsInfo[20].btTypeName = 1;
                    // The heavy lasers (slots 20–23) use index 14 for texture, radii and angles.
                    gunsInfo[20].btGunTextureNumber = 14;
                    gunsInfo[20].btGunsRadiusesNumbeer = 14;
                    gunsInfo[20].btGunsAngelesNumbeer = 14;
                    gunsInfo[20].btBulletsRadiusesNumbeer = 14;
                    gunsInfo[20].btBulletsAngelesNumbeer = 14;
                    gunsInfo[20].btBulletSpritesCount = 0;
                    // Begins the "H Laser T1" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[20].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[20].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[20].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[20].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 20, a dg of 1 stores 0.
                            gunsInfo[20].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[20].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 20, bps 8 stores 15.
                            gunsInfo[20].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "gauss")
                        {
                            // gauss for slot 20 is read here and tested after the loop.
                            gunsInfo[20].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[20].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[20].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[20].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 20 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[20].strRate = gunsInfo[20].shLoss.ToString();

                    // Slot 20's btFlags is 0 or 4.
                    if (gunsInfo[20].gauss == 0)
                        gunsInfo[20].btFlags = 0;
                    else
                        gunsInfo[20].btFlags = 4;

                    // Slot 20 done.
                    continue;
                }

                // Slot 21 is filled by "H Laser T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Laser T2")
                {
                    gunsInfo[21].btGunType = 21;
                    gunsInfo[21].strName = "H Laser T2";
                    gunsInfo[21].btTypeName = 1;
                    // Slot 21 uses heavy-laser index 14.
                    gunsInfo[21].btGunTextureNumber = 14;
                    gunsInfo[21].btGunsRadiusesNumbeer = 14;
                    gunsInfo[21].btGunsAngelesNumbeer = 14;
                    gunsInfo[21].btBulletsRadiusesNumbeer = 14;
                    gunsInfo[21].btBulletsAngelesNumbeer = 14;
                    gunsInfo[21].btBulletSpritesCount = 0;
                    // Walk over the "H Laser T2" attributes starts.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[21].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[21].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[21].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[21].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 21, a dg of 3 stores 2.
                            gunsInfo[21].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[21].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 21, bps 5 stores 24.
                            gunsInfo[21].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "gauss")
                        {
                            // Slot 21's gauss sets its flag.
                            gunsInfo[21].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[21].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[21].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[21].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 21 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[21].strRate = gunsInfo[21].shLoss.ToString();

                    // Slot 21 follows the gauss rule.
                    if (gunsInfo[21].gauss == 0)
                        gunsInfo[21].btFlags = 0;
                    else
                        gunsInfo[21].btFlags = 4;

                    // Slot 21 finished.
                    continue;
                }

                // Slot 22 is filled by "H Hyper Laser T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Hyper Laser T1")
                {
                    gunsInfo[22].btGunType = 22;
                    gunsInfo[22].strName = "H Hyper Laser T1";
                    gunsInfo[22].btTypeName = 1;
                    // Slot 22 uses heavy-laser index 14.
                    gunsInfo[22].btGunTextureNumber = 14;
                    gunsInfo[22].btGunsRadiusesNumbeer = 14;
                    gunsInfo[22].btGunsAngelesNumbeer = 14;
                    gunsInfo[22].btBulletsRadiusesNumbeer = 14;
                    gunsInfo[22].btBulletsAngelesNumbeer = 14;
                    gunsInfo[22].btBulletSpritesCount = 0;
                    // Starts the "H Hyper Laser T1" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[22].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[22].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[22].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[22].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 22, a dg of 10 stores 9.
                            gunsInfo[22].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[22].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 22, bps 2 stores 60.
                            gunsInfo[22].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "gauss")
                        {
                            // gauss is the only flag input for slot 22.
                            gunsInfo[22].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[22].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[22].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[22].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 22 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[22].strRate = gunsInfo[22].shLoss.ToString();

                    // Slot 22 gets btFlags 4 for a non-zero gauss.
                    if (gunsInfo[22].gauss == 0)
                        gunsInfo[22].btFlags = 0;
                    else
                        gunsInfo[22].btFlags = 4;

                    // Slot 22 written.
                    continue;
                }

                // Slot 23, the last laser, is filled by "H Hyper Laser T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Hyper Laser T2")
                {
                    gunsInfo[23].btGunType = 23;
                    gunsInfo[23].strName = "H Hyper Laser T2";
                    gunsInfo[23].btTypeName = 1;
                    // Slot 23 uses heavy-laser index 14.
                    gunsInfo[23].btGunTextureNumber = 14;
                    gunsInfo[23].btGunsRadiusesNumbeer = 14;
                    gunsInfo[23].btGunsAngelesNumbeer = 14;
                    gunsInfo[23].btBulletsRadiusesNumbeer = 14;
                    gunsInfo[23].btBulletsAngelesNumbeer = 14;
                    gunsInfo[23].btBulletSpritesCount = 0;
                    // Begins walking the "H Hyper Laser T2" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[23].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[23].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[23].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[23].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 23, a dg of 6 stores 5.
                            gunsInfo[23].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[23].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 23, bps 1 stores 120.
                            gunsInfo[23].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "gauss")
                        {
                            // Slot 23's gauss decides btFlags.
                            gunsInfo[23].gauss = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[23].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[23].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[23].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves through the slot 23 attributes.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[23].strRate = gunsInfo[23].shLoss.ToString();

                    // Slot 23: gauss 0 gives 0, otherwise 4. This closes the laser group.
                    if (gunsInfo[23].gauss == 0)
                        gunsInfo[23].btFlags = 0;
                    else
                        gunsInfo[23].btFlags = 4;

                    // Slot 23 complete.
                    continue;
                }

                // Slot 24 starts the missile slots (24–35), matched by "L Missile T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Missile T1")
                {
                    gunsInfo[24].btGunType = 24;
                    gunsInfo[24].strName = "L Missile T1";
                    // Missile slots use btTypeName 2, which the flak slots 59–64 share.
                    gunsInfo[24].btTypeName = 2;
                    // The light missiles (slots 24–27) use index 15 for texture, radii and angles.
                    // Medium missiles use 16 and heavy missiles 17.
                    gunsInfo[24].btGunTextureNumber = 15;
                    gunsInfo[24].btGunsRadiusesNumbeer = 15;
                    gunsInfo[24].btGunsAngelesNumbeer = 15;
                    gunsInfo[24].btBulletsRadiusesNumbeer = 15;
                    gunsInfo[24].btBulletsAngelesNumbeer = 15;
                    // Plain missile slots set 3 bullet sprites. The FOF missile slots set 1.
                    gunsInfo[24].btBulletSpritesCount = 3;
                    // Starts the walk over the "L Missile T1" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[24].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[24].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[24].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[24].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 24, a dg of 2 stores 1.
                            gunsInfo[24].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[24].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 24, bps 40 stores 3.
                            gunsInfo[24].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        // Missile blocks read dr into btExplRadius, a byte from 0 to 255. The AC
                        // and laser blocks never read dr.
                        if (reader.Name == "dr")
                        {
                            gunsInfo[24].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        // fof decides slot 24's btFlags below. As with the other optional fields,
                        // a missing fof keeps the slot's earlier value.
                        if (reader.Name == "fof")
                        {
                            gunsInfo[24].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[24].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[24].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[24].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next "L Missile T1" attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[24].strRate = gunsInfo[24].shLoss.ToString();

                    // Plain missiles get btFlags 1 when fof is 0 and 17 otherwise. Since 17 is 16
                    // + 1, a non-zero fof adds bit value 16 to the base 1.
                    if (gunsInfo[24].fof == 0)
                        gunsInfo[24].btFlags = 1;
                    else
                        gunsInfo[24].btFlags = 17;

                    // Slot 24 finished.
                    continue;
                }

                // Slot 25 is filled by "L Missile T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Missile T2")
                {
                    gunsInfo[25].btGunType = 25;
                    gunsInfo[25].strName = "L Missile T2";
                    gunsInfo[25].btTypeName = 2;
                    // Slot 25 uses light-missile index 15 and, like slot 24, 3 bullet sprites.
                    gunsInfo[25].btGunTextureNumber = 15;
                    gunsInfo[25].btGunsRadiusesNumbeer = 15;
                    gunsInfo[25].btGunsAngelesNumbeer = 15;
                    gunsInfo[25].btBulletsRadiusesNumbeer = 15;
                    gunsInfo[25].btBulletsAngelesNumbeer = 15;
                    gunsInfo[25].btBulletSpritesCount = 3;
                    // Begins the "L Missile T2" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[25].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[25].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[25].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[25].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 25, a dg of 4 stores 3.
                            gunsInfo[25].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[25].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 25, bps 6 stores 20.
                            gunsInfo[25].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 25 is limited to a byte.
                            gunsInfo[25].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // Slot 25's fof chooses between btFlags 1 and 17.
                            gunsInfo[25].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[25].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[25].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[25].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 25 attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[25].strRate = gunsInfo[25].shLoss.ToString();

                    // Slot 25: fof 0 gives 1, any other fof gives 17.
                    if (gunsInfo[25].fof == 0)
                        gunsInfo[25].btFlags = 1;
                    else
                        gunsInfo[25].btFlags = 17;

                    // Slot 25 done.
                    continue;
                }

                // Slot 26 is filled by "L FOF Missile T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L FOF Missile T1")
                {
                    gunsInfo[26].btGunType = 26;
                    gunsInfo[26].strName = "L FOF Missile T1";
                    // Slot 26 has the same type name (2) and index (15) as the plain light
                    // missiles.
                    gunsInfo[26].btTypeName = 2;
                    gunsInfo[26].btGunTextureNumber = 15;
                    gunsInfo[26].btGunsRadiusesNumbeer = 15;
                    gunsInfo[26].btGunsAngelesNumbeer = 15;
                    gunsInfo[26].btBulletsRadiusesNumbeer = 15;
                    gunsInfo[26].btBulletsAngelesNumbeer = 15;
                    // FOF slots set 1 bullet sprite, where the plain missiles set 3.
                    gunsInfo[26].btBulletSpritesCount = 1;
                    // Starts the "L FOF Missile T1" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[26].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[26].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[26].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[26].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 26, a dg of 1 stores 0.
                            gunsInfo[26].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[26].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 26, bps 12 stores 10.
                            gunsInfo[26].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr is parsed for slot 26 as for the plain missiles.
                            gunsInfo[26].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // fof is read and stored for slot 26, but its value does not change
                            // btFlags here.
                            gunsInfo[26].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[26].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[26].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[26].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 26 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[26].strRate = gunsInfo[26].shLoss.ToString();
                    // FOF slots always get btFlags 17, whatever fof holds. The plain missile slots
                    // choose 1 or 17 from fof.
                    gunsInfo[26].btFlags = 17;
                    // Slot 26 finished.
                    continue;
                }

                // Slot 27 is filled by "L FOF Missile T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L FOF Missile T2")
                {
                    gunsInfo[27].btGunType = 27;
                    gunsInfo[27].strName = "L FOF Missile T2";
                    // Slot 27 uses type name 2 and light-missile index 15 with 1 bullet sprite.
                    gunsInfo[27].btTypeName = 2;
                    gunsInfo[27].btGunTextureNumber = 15;
                    gunsInfo[27].btGunsRadiusesNumbeer = 15;
                    gunsInfo[27].btGunsAngelesNumbeer = 15;
                    gunsInfo[27].btBulletsRadiusesNumbeer = 15;
                    gunsInfo[27].btBulletsAngelesNumbeer = 15;
                    gunsInfo[27].btBulletSpritesCount = 1;
                    // Begins walking the "L FOF Missile T2" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[27].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[27].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[27].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[27].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 27, a dg of 3 stores 2.
                            gunsInfo[27].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[27].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 27, bps 16 stores 7.
                            gunsInfo[27].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 27's dr goes into btExplRadius.
                            gunsInfo[27].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // fof for slot 27 is stored but ignored by the fixed flag below.
                            gunsInfo[27].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[27].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[27].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[27].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 27 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[27].strRate = gunsInfo[27].shLoss.ToString();
                    // Slot 27 always gets btFlags 17.
                    gunsInfo[27].btFlags = 17;
                    // Slot 27 complete.
                    continue;
                }

                // Slot 28 is filled by "M Missile T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Missile T1")
                {
                    gunsInfo[28].btGunType = 28;
                    gunsInfo[28].strName = "M Missile T1";
                    gunsInfo[28].btTypeName = 2;
                    // The medium missiles (slots 28–31) use index 16.
                    gunsInfo[28].btGunTextureNumber = 16;
                    gunsInfo[28].btGunsRadiusesNumbeer = 16;
                    gunsInfo[28].btGunsAngelesNumbeer = 16;
                    gunsInfo[28].btBulletsRadiusesNumbeer = 16;
                    gunsInfo[28].btBulletsAngelesNumbeer = 16;
                    // Slot 28, a plain missile, gets 3 bullet sprites.
                    gunsInfo[28].btBulletSpritesCount = 3;
                    // Starts the "M Missile T1" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[28].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[28].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[28].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[28].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 28, a dg of 2 stores 1.
                            gunsInfo[28].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[28].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 28, bps 20 stores 6.
                            gunsInfo[28].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 28 must fit a byte.
                            gunsInfo[28].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // fof picks slot 28's flag.
                            gunsInfo[28].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[28].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[28].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[28].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next attribute for slot 28.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[28].strRate = gunsInfo[28].shLoss.ToString();

                    // Slot 28: btFlags 1 for fof 0, otherwise 17.
                    if (gunsInfo[28].fof == 0)
                        gunsInfo[28].btFlags = 1;
                    else
                        gunsInfo[28].btFlags = 17;
                    // Slot 28 written.
                    continue;
                }

                // Slot 29 is filled by "M Missile T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Missile T2")
                {
                    gunsInfo[29].btGunType = 29;
                    gunsInfo[29].strName = "M Missile T2";
                    gunsInfo[29].btTypeName = 2;
                    // Slot 29 uses medium-missile index 16 and 3 bullet sprites.
                    gunsInfo[29].btGunTextureNumber = 16;
                    gunsInfo[29].btGunsRadiusesNumbeer = 16;
                    gunsInfo[29].btGunsAngelesNumbeer = 16;
                    gunsInfo[29].btBulletsRadiusesNumbeer = 16;
                    gunsInfo[29].btBulletsAngelesNumbeer = 16;
                    gunsInfo[29].btBulletSpritesCount = 3;
                    // Begins the "M Missile T2" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[29].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[29].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[29].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[29].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 29, a dg of 5 stores 4.
                            gunsInfo[29].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[29].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 29, bps 3 stores 40.
                            gunsInfo[29].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 29 reads dr into btExplRadius.
                            gunsInfo[29].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // Slot 29's fof is tested after the loop.
                            gunsInfo[29].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[29].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[29].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[29].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 29 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[29].strRate = gunsInfo[29].shLoss.ToString();

                    // Slot 29 gets 1 or 17 from fof.
                    if (gunsInfo[29].fof == 0)
                        gunsInfo[29].btFlags = 1;
                    else
                        gunsInfo[29].btFlags = 17;

                    // Slot 29 done.
                    continue;
                }

                // Slot 30 is filled by "M FOF Missile T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M FOF Missile T1")
                {
                    gunsInfo[30].btGunType = 30;
                    gunsInfo[30].strName = "M FOF Missile T1";
                    gunsInfo[30].btTypeName = 2;
                    // Slot 30 uses medium-missile index 16 with the single FOF bullet sprite.
                    gunsInfo[30].btGunTextureNumber = 16;
                    gunsInfo[30].btGunsRadiusesNumbeer = 16;
                    gunsInfo[30].btGunsAngelesNumbeer = 16;
                    gunsInfo[30].btBulletsRadiusesNumbeer = 16;
                    gunsInfo[30].btBulletsAngelesNumbeer = 16;
                    gunsInfo[30].btBulletSpritesCount = 1;
                    // Starts walking the "M FOF Missile T1" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[30].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[30].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[30].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[30].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 30, a dg of 3 stores 2.
                            gunsInfo[30].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[30].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 30, bps 8 stores 15.
                            gunsInfo[30].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 30 is parsed as in the other missile blocks.
                            gunsInfo[30].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // fof is kept for slot 30 but not used for its flag.
                            gunsInfo[30].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[30].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[30].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[30].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 30 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[30].strRate = gunsInfo[30].shLoss.ToString();

                    // Slot 30 always gets btFlags 17.
                    gunsInfo[30].btFlags = 17;

                    // Slot 30 finished.
                    continue;
                }

                // Slot 31 is filled by "M FOF Missile T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M FOF Missile T2")
                {
                    gunsInfo[31].btGunType = 31;
                    gunsInfo[31].strName = "M FOF Missile T2";
                    gunsInfo[31].btTypeName = 2;
                    // Slot 31 uses medium-missile index 16, 1 bullet sprite.
                    gunsInfo[31].btGunTextureNumber = 16;
                    gunsInfo[31].btGunsRadiusesNumbeer = 16;
                    gunsInfo[31].btGunsAngelesNumbeer = 16;
                    gunsInfo[31].btBulletsRadiusesNumbeer = 16;
                    gunsInfo[31].btBulletsAngelesNumbeer = 16;
                    gunsInfo[31].btBulletSpritesCount = 1;
                    // Begins the "M FOF Missile T2" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[31].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[31].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[31].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[31].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 31, a dg of 4 stores 3.
                            gunsInfo[31].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[31].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 31, bps 24 stores 5.
                            gunsInfo[31].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 31's dr goes into btExplRadius.
                            gunsInfo[31].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // Slot 31 stores fof without letting it change the flag.
                            gunsInfo[31].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[31].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[31].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[31].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 31 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[31].strRate = gunsInfo[31].shLoss.ToString();

                    // Slot 31 always gets btFlags 17.
                    gunsInfo[31].btFlags = 17;

                    // Slot 31 complete.
                    continue;
                }

                // Slot 32 is filled by "H Missile T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Missile T1")
                {
                    gunsInfo[32].btGunType = 32;
                    gunsInfo[32].strName = "H Missile T1";
                    gunsInfo[32].btTypeName = 2;
                    // The heavy missiles (slots 32–35) use index 17.
                    gunsInfo[32].btGunTextureNumber = 17;
                    gunsInfo[32].btGunsRadiusesNumbeer = 17;
                    gunsInfo[32].btGunsAngelesNumbeer = 17;
                    gunsInfo[32].btBulletsRadiusesNumbeer = 17;
                    gunsInfo[32].btBulletsAngelesNumbeer = 17;
                    // Slot 32, a plain missile, gets 3 bullet sprites.
                    gunsInfo[32].btBulletSpritesCount = 3;
                    // Starts the "H Missile T1" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[32].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[32].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[32].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[32].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 32, a dg of 1 stores 0.
                            gunsInfo[32].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[32].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 32, bps 5 stores 24.
                            gunsInfo[32].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 32 is a byte.
                            gunsInfo[32].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // Slot 32's fof decides its btFlags.
                            gunsInfo[32].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[32].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[32].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[32].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next attribute for slot 32.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[32].strRate = gunsInfo[32].shLoss.ToString();

                    // Slot 32: fof 0 gives 1, non-zero gives 17.
                    if (gunsInfo[32].fof == 0)
                        gunsInfo[32].btFlags = 1;
                    else
                        gunsInfo[32].btFlags = 17;

                    // Slot 32 finished.
                    continue;
                }

                // Slot 33 is filled by "H Missile T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Missile T2")
                {
                    gunsInfo[33].btGunType = 33;
                    gunsInfo[33].strName = "H Missile T2";
                    gunsInfo[33].btTypeName = 2;
                    // Slot 33 uses heavy-missile index 17 and 3 bullet sprites.
                    gunsInfo[33].btGunTextureNumber = 17;
                    gunsInfo[33].btGunsRadiusesNumbeer = 17;
                    gunsInfo[33].btGunsAngelesNumbeer = 17;
                    gunsInfo[33].btBulletsRadiusesNumbeer = 17;
                    gunsInfo[33].btBulletsAngelesNumbeer = 17;
                    gunsInfo[33].btBulletSpritesCount = 3;
                    // Begins walking the "H Missile T2" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[33].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[33].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[33].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[33].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 33, a dg of 6 stores 5.
                            gunsInfo[33].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[33].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 33, bps 7 stores 17.
                            gunsInfo[33].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 33's dr is read here.
                            gunsInfo[33].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // fof for slot 33 feeds the flag test.
                            gunsInfo[33].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[33].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[33].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[33].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 33 attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[33].strRate = gunsInfo[33].shLoss.ToString();

                    // Slot 33 gets 1 or 17 from fof.
                    if (gunsInfo[33].fof == 0)
                        gunsInfo[33].btFlags = 1;
                    else
                        gunsInfo[33].btFlags = 17;

                    // Slot 33 done.
                    continue;
                }

                // Slot 34 is filled by "H FOF Missile T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H FOF Missile T1")
                {
                    gunsInfo[34].btGunType = 34;
                    gunsInfo[34].strName = "H FOF Missile T1";
                    gunsInfo[34].btTypeName = 2;
                    // Slot 34 uses heavy-missile index 17 with 1 bullet sprite.
                    gunsInfo[34].btGunTextureNumber = 17;
                    gunsInfo[34].btGunsRadiusesNumbeer = 17;
                    gunsInfo[34].btGunsAngelesNumbeer = 17;
                    gunsInfo[34].btBulletsRadiusesNumbeer = 17;
                    gunsInfo[34].btBulletsAngelesNumbeer = 17;
                    gunsInfo[34].btBulletSpritesCount = 1;
                    // Starts the "H FOF Missile T1" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[34].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[34].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[34].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[34].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 34, a dg of 2 stores 1.
                            gunsInfo[34].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[34].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 34, bps 10 stores 12.
                            gunsInfo[34].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 34 goes into btExplRadius.
                            gunsInfo[34].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // Slot 34's fof is stored but not tested.
                            gunsInfo[34].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[34].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[34].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[34].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 34 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[34].strRate = gunsInfo[34].shLoss.ToString();

                    // Slot 34 always gets btFlags 17.
                    gunsInfo[34].btFlags = 17;

                    // Slot 34 written.
                    continue;
                }

                // Slot 35, the last missile slot, is filled by "H FOF Missile T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H FOF Missile T2")
                {
                    gunsInfo[35].btGunType = 35;
                    gunsInfo[35].strName = "H FOF Missile T2";
                    gunsInfo[35].btTypeName = 2;
                    // Slot 35 uses heavy-missile index 17, 1 bullet sprite.
                    gunsInfo[35].btGunTextureNumber = 17;
                    gunsInfo[35].btGunsRadiusesNumbeer = 17;
                    gunsInfo[35].btGunsAngelesNumbeer = 17;
                    gunsInfo[35].btBulletsRadiusesNumbeer = 17;
                    gunsInfo[35].btBulletsAngelesNumbeer = 17;
                    gunsInfo[35].btBulletSpritesCount = 1;
                    // Begins the "H FOF Missile T2" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[35].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[35].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[35].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[35].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 35, a dg of 3 stores 2.
                            gunsInfo[35].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[35].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 35, bps 15 stores 8.
                            gunsInfo[35].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 35 reads dr like the other missiles.
                            gunsInfo[35].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // fof for slot 35 does not change its fixed flag.
                            gunsInfo[35].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[35].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[35].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[35].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 35 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[35].strRate = gunsInfo[35].shLoss.ToString();

                    // Slot 35 always gets btFlags 17.
                    gunsInfo[35].btFlags = 17;

                    // Slot 35 complete.
                    continue;
                }

                // The flak guns are stored in slots 59–64, not right after the missiles. "L Flak
                // T1" fills slot 59.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Flak T1")
                {
                    gunsInfo[59].btGunType = 59;
                    gunsInfo[59].strName = "L Flak T1";
                    // Flak slots share btTypeName 2 with the missiles but have no bullet sprites.
                    gunsInfo[59].btTypeName = 2;
                    // The light flak guns use index 6 for texture, radii and angles. Medium flak
                    // uses 7 and heavy flak 8.
                    gunsInfo[59].btGunTextureNumber = 6;
                    gunsInfo[59].btGunsRadiusesNumbeer = 6;
                    gunsInfo[59].btGunsAngelesNumbeer = 6;
                    gunsInfo[59].btBulletsRadiusesNumbeer = 6;
                    gunsInfo[59].btBulletsAngelesNumbeer = 6;
                    gunsInfo[59].btBulletSpritesCount = 0;
                    // Starts the "L Flak T1" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[59].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[59].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[59].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[59].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 59, a dg of 2 stores 1.
                            gunsInfo[59].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[59].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 59, bps 4 stores 30.
                            gunsInfo[59].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Flak reads dr into btExplRadius, as the missiles do.
                            gunsInfo[59].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        // flack is a byte. It appears in the rate text built after the loop.
                        if (reader.Name == "flack")
                        {
                            gunsInfo[59].flack = byte.Parse(reader.GetAttribute(i));
                        }

                        // Flak also reads dp into btDisorderRate, but here dp does not decide
                        // btFlags, which is fixed below.
                        if (reader.Name == "dp")
                        {
                            gunsInfo[59].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[59].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[59].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[59].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next attribute for slot 59.
                        reader.MoveToNextAttribute();

                    }

                    // The flak rate text joins damage and flack with an "x": dmg 12 with flack 5
                    // gives "12x5". If flack is absent, the slot's earlier flack value is used.
                    gunsInfo[59].strRate = gunsInfo[59].shLoss.ToString() + "x" + gunsInfo[59].flack;

                    // Flak slots always get btFlags 35, which is 32 + 2 + 1. It includes the value
                    // 2 that AC slots set only for a non-zero dp.
                    gunsInfo[59].btFlags = 35;

                    // Slot 59 finished.
                    continue;
                }

                // Slot 60 is filled by "L Flak T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Flak T2")
                {
                    gunsInfo[60].btGunType = 60;
                    gunsInfo[60].strName = "L Flak T2";
                    gunsInfo[60].btTypeName = 2;
                    // Slot 60 uses light-flak index 6.
                    gunsInfo[60].btGunTextureNumber = 6;
                    gunsInfo[60].btGunsRadiusesNumbeer = 6;
                    gunsInfo[60].btGunsAngelesNumbeer = 6;
                    gunsInfo[60].btBulletsRadiusesNumbeer = 6;
                    gunsInfo[60].btBulletsAngelesNumbeer = 6;
                    gunsInfo[60].btBulletSpritesCount = 0;
                    // Begins walking the "L Flak T2" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[60].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[60].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[60].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[60].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 60, a dg of 4 stores 3.
                            gunsInfo[60].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[60].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 60, bps 6 stores 20.
                            gunsInfo[60].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 60's dr goes into btExplRadius.
                            gunsInfo[60].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "flack")
                        {
                            // flack for slot 60 feeds its rate text.
                            gunsInfo[60].flack = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dp")
                        {
                            // dp for slot 60 is stored but does not affect the flag.
                            gunsInfo[60].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[60].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[60].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[60].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 60 attribute.
                        reader.MoveToNextAttribute();

                    }

                    // Slot 60: dmg 8 with flack 6 gives "8x6".
                    gunsInfo[60].strRate = gunsInfo[60].shLoss.ToString() + "x" + gunsInfo[60].flack;

                    // Slot 60 always gets btFlags 35.
                    gunsInfo[60].btFlags = 35;

                    // Slot 60 done.
                    continue;
                }

                // Slot 61 is filled by "M Flak T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Flak T1")
                {
                    gunsInfo[61].btGunType = 61;
                    gunsInfo[61].strName = "M Flak T1";
                    gunsInfo[61].btTypeName = 2;
                    // The medium flak guns (slots 61 and 62) use index 7.
                    gunsInfo[61].btGunTextureNumber = 7;
                    gunsInfo[61].btGunsRadiusesNumbeer = 7;
                    gunsInfo[61].btGunsAngelesNumbeer = 7;
                    gunsInfo[61].btBulletsRadiusesNumbeer = 7;
                    gunsInfo[61].btBulletsAngelesNumbeer = 7;
                    gunsInfo[61].btBulletSpritesCount = 0;
                    // Starts the "M Flak T1" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[61].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[61].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[61].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[61].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 61, a dg of 1 stores 0.
                            gunsInfo[61].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[61].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 61, bps 3 stores 40.
                            gunsInfo[61].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 61 is a byte.
                            gunsInfo[61].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "flack")
                        {
                            // Slot 61's flack appears after the "x" in strRate.
                            gunsInfo[61].flack = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dp")
                        {
                            // dp is stored for slot 61 without changing btFlags.
                            gunsInfo[61].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[61].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[61].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[61].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 61 attribute.
                        reader.MoveToNextAttribute();

                    }

                    // Slot 61: dmg 20 with flack 3 gives "20x3".
                    gunsInfo[61].strRate = gunsInfo[61].shLoss.ToString() + "x" + gunsInfo[61].flack;

                    // Slot 61 always gets btFlags 35.
                    gunsInfo[61].btFlags = 35;

                    // Slot 61 finished.
                    continue;
                }

                // Slot 62 is filled by "M Flak T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Flak T2")
                {
                    gunsInfo[62].btGunType = 62;
                    gunsInfo[62].strName = "M Flak T2";
                    gunsInfo[62].btTypeName = 2;
                    // Slot 62 uses medium-flak index 7.
                    gunsInfo[62].btGunTextureNumber = 7;
                    gunsInfo[62].btGunsRadiusesNumbeer = 7;
                    gunsInfo[62].btGunsAngelesNumbeer = 7;
                    gunsInfo[62].btBulletsRadiusesNumbeer = 7;
                    gunsInfo[62].btBulletsAngelesNumbeer = 7;
                    gunsInfo[62].btBulletSpritesCount = 0;
                    // Begins the "M Flak T2" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[62].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[62].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[62].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[62].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 62, a dg of 5 stores 4.
                            gunsInfo[62].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[62].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 62, bps 12 stores 10.
                            gunsInfo[62].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 62's dr goes into btExplRadius.
                            gunsInfo[62].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "flack")
                        {
                            // flack for slot 62 is read as a byte.
                            gunsInfo[62].flack = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dp")
                        {
                            // Slot 62's dp is kept but not tested.
                            gunsInfo[62].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[62].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[62].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[62].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 62 attribute.
                        reader.MoveToNextAttribute();

                    }

                    // Slot 62: dmg 15 with flack 4 gives "15x4".
                    gunsInfo[62].strRate = gunsInfo[62].shLoss.ToString() + "x" + gunsInfo[62].flack;

                    // Slot 62 always gets btFlags 35.
                    gunsInfo[62].btFlags = 35;

                    // Slot 62 complete.
                    continue;
                }

                // Slot 63 is filled by "H Flak T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Flak T1")
                {
                    gunsInfo[63].btGunType = 63;
                    gunsInfo[63].strName = "H Flak T1";
                    gunsInfo[63].btTypeName = 2;
                    // The heavy flak guns (slots 63 and 64) use index 8.
                    gunsInfo[63].btGunTextureNumber = 8;
                    gunsInfo[63].btGunsRadiusesNumbeer = 8;
                    gunsInfo[63].btGunsAngelesNumbeer = 8;
                    gunsInfo[63].btBulletsRadiusesNumbeer = 8;
                    gunsInfo[63].btBulletsAngelesNumbeer = 8;
                    gunsInfo[63].btBulletSpritesCount = 0;
                    // Starts walking the "H Flak T1" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[63].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[63].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[63].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[63].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 63, a dg of 3 stores 2.
                            gunsInfo[63].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[63].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 63, bps 8 stores 15.
                            gunsInfo[63].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 63 goes into btExplRadius.
                            gunsInfo[63].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "flack")
                        {
                            // Slot 63's flack is used in the rate text.
                            gunsInfo[63].flack = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dp")
                        {
                            // dp for slot 63 is stored only.
                            gunsInfo[63].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[63].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[63].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[63].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 63 attribute.
                        reader.MoveToNextAttribute();

                    }

                    // Slot 63: dmg 30 with flack 8 gives "30x8".
                    gunsInfo[63].strRate = gunsInfo[63].shLoss.ToString() + "x" + gunsInfo[63].flack;

                    // Slot 63 always gets btFlags 35.
                    gunsInfo[63].btFlags = 35;

                    // Slot 63 written.
                    continue;
                }

                // Slot 64, the last flak slot, is filled by "H Flak T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Flak T2")
                {
                    gunsInfo[64].btGunType = 64;
                    gunsInfo[64].strName = "H Flak T2";
                    gunsInfo[64].btTypeName = 2;
                    // Slot 64 uses heavy-flak index 8.
                    gunsInfo[64].btGunTextureNumber = 8;
                    gunsInfo[64].btGunsRadiusesNumbeer = 8;
                    gunsInfo[64].btGunsAngelesNumbeer = 8;
                    gunsInfo[64].btBulletsRadiusesNumbeer = 8;
                    gunsInfo[64].btBulletsAngelesNumbeer = 8;
                    gunsInfo[64].btBulletSpritesCount = 0;
                    // Begins the "H Flak T2" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[64].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[64].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[64].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[64].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 64, a dg of 6 stores 5.
                            gunsInfo[64].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[64].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 64, bps 2 stores 60.
                            gunsInfo[64].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 64 reads dr like the other flak slots.
                            gunsInfo[64].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "flack")
                        {
                            // flack for slot 64 feeds its rate text.
                            gunsInfo[64].flack = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dp")
                        {
                            // Slot 64's dp does not change btFlags.
                            gunsInfo[64].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[64].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[64].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[64].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 64 attribute.
                        reader.MoveToNextAttribute();

                    }

                    // Slot 64: dmg 40 with flack 10 gives "40x10".
                    gunsInfo[64].strRate = gunsInfo[64].shLoss.ToString() + "x" + gunsInfo[64].flack;

                    // Slot 64 always gets btFlags 35.
                    gunsInfo[64].btFlags = 35;

                    // Slot 64 done.
                    continue;
                }

                // Slots 65–70 hold the mortars; "L Mortar T1" fills slot 65.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Mortar T1")
                {
                    gunsInfo[65].btGunType = 65;
                    gunsInfo[65].strName = "L Mortar T1";
                    // Mortar slots are the only ones with btTypeName 3.
                    gunsInfo[65].btTypeName = 3;
                    // Mortars split their indices: slot 65 uses texture 18 but radius and angle
                    // index 3. That index 3 is also used by L Burst-AC T1 in slot 2.
                    gunsInfo[65].btGunTextureNumber = 18;
                    gunsInfo[65].btGunsRadiusesNumbeer = 3;
                    gunsInfo[65].btGunsAngelesNumbeer = 3;
                    gunsInfo[65].btBulletsRadiusesNumbeer = 3;
                    gunsInfo[65].btBulletsAngelesNumbeer = 3;
                    // Mortar slots have no bullet sprites.
                    gunsInfo[65].btBulletSpritesCount = 0;
                    // Starts the "L Mortar T1" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[65].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[65].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[65].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[65].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 65, a dg of 2 stores 1.
                            gunsInfo[65].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[65].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 65, bps 30 stores 4.
                            gunsInfo[65].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Mortars read dr into btExplRadius.
                            gunsInfo[65].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        // mortier is a byte that only the mortar blocks read. It does not affect
                        // btFlags or strRate here.
                        if (reader.Name == "mortier")
                        {
                            gunsInfo[65].mortier = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[65].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[65].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[65].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 65 attribute.
                        reader.MoveToNextAttribute();

                    }

                    // Mortar rate text is the damage alone, for example "50" for dmg 50.
                    gunsInfo[65].strRate = gunsInfo[65].shLoss.ToString();

                    // Mortar slots always get btFlags 65, which is 64 + 1.
                    gunsInfo[65].btFlags = 65;

                    // Slot 65 finished.
                    continue;
                }

                // Slot 66 is filled by "L Mortar T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Mortar T2")
                {
                    gunsInfo[66].btGunType = 66;
                    gunsInfo[66].strName = "L Mortar T2";
                    gunsInfo[66].btTypeName = 3;
                    // Slot 66 uses texture 18 with radius and angle index 3, like slot 65.
                    gunsInfo[66].btGunTextureNumber = 18;
                    gunsInfo[66].btGunsRadiusesNumbeer = 3;
                    gunsInfo[66].btGunsAngelesNumbeer = 3;
                    gunsInfo[66].btBulletsRadiusesNumbeer = 3;
                    gunsInfo[66].btBulletsAngelesNumbeer = 3;
                    gunsInfo[66].btBulletSpritesCount = 0;
                    // Begins walking the "L Mortar T2" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[66].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[66].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[66].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[66].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 66, a dg of 3 stores 2.
                            gunsInfo[66].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[66].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 66, bps 40 stores 3.
                            gunsInfo[66].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 66 is a byte.
                            gunsInfo[66].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "mortier")
                        {
                            // Slot 66 stores mortier as read.
                            gunsInfo[66].mortier = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[66].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[66].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[66].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 66 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[66].strRate = gunsInfo[66].shLoss.ToString();

                    // Slot 66 always gets btFlags 65.
                    gunsInfo[66].btFlags = 65;

                    // Slot 66 done.
                    continue;
                }

                // Slot 67 is filled by "M Mortar T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Mortar T1")
                {
                    gunsInfo[67].btGunType = 67;
                    gunsInfo[67].strName = "M Mortar T1";
                    gunsInfo[67].btTypeName = 3;
                    // The medium mortars (slots 67 and 68) use texture 19 but radius and angle
                    // index 4.
                    gunsInfo[67].btGunTextureNumber = 19;
                    gunsInfo[67].btGunsRadiusesNumbeer = 4;
                    gunsInfo[67].btGunsAngelesNumbeer = 4;
                    gunsInfo[67].btBulletsRadiusesNumbeer = 4;
                    gunsInfo[67].btBulletsAngelesNumbeer = 4;
                    gunsInfo[67].btBulletSpritesCount = 0;
                    // Starts the "M Mortar T1" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[67].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[67].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[67].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[67].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 67, a dg of 1 stores 0.
                            gunsInfo[67].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[67].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 67, bps 24 stores 5.
                            gunsInfo[67].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 67's dr goes into btExplRadius.
                            gunsInfo[67].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "mortier")
                        {
                            // mortier for slot 67 is a byte.
                            gunsInfo[67].mortier = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[67].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[67].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[67].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 67 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[67].strRate = gunsInfo[67].shLoss.ToString();

                    // Slot 67 always gets btFlags 65.
                    gunsInfo[67].btFlags = 65;

                    // Slot 67 finished.
                    continue;
                }

                // Slot 68 is filled by "M Mortar T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Mortar T2")
                {
                    gunsInfo[68].btGunType = 68;
                    gunsInfo[68].strName = "M Mortar T2";
                    gunsInfo[68].btTypeName = 3;
                    // Slot 68 uses texture 19 with radius and angle index 4.
                    gunsInfo[68].btGunTextureNumber = 19;
                    gunsInfo[68].btGunsRadiusesNumbeer = 4;
                    gunsInfo[68].btGunsAngelesNumbeer = 4;
                    gunsInfo[68].btBulletsRadiusesNumbeer = 4;
                    gunsInfo[68].btBulletsAngelesNumbeer = 4;
                    gunsInfo[68].btBulletSpritesCount = 0;
                    // Begins the "M Mortar T2" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[68].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[68].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[68].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[68].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 68, a dg of 4 stores 3.
                            gunsInfo[68].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[68].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 68, bps 20 stores 6.
                            gunsInfo[68].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 68 is read here.
                            gunsInfo[68].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "mortier")
                        {
                            // Slot 68's mortier is stored as given.
                            gunsInfo[68].mortier = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[68].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[68].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[68].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 68 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[68].strRate = gunsInfo[68].shLoss.ToString();

                    // Slot 68 always gets btFlags 65.
                    gunsInfo[68].btFlags = 65;

                    // Slot 68 complete.
                    continue;
                }

                // Slot 69 is filled by "H Mortar T1".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Mortar T1")
                {
                    gunsInfo[69].btGunType = 69;
                    gunsInfo[69].strName = "H Mortar T1";
                    gunsInfo[69].btTypeName = 3;
                    // The heavy mortars (slots 69 and 70) use texture 20 but radius and angle
                    // index 5.
                    gunsInfo[69].btGunTextureNumber = 20;
                    gunsInfo[69].btGunsRadiusesNumbeer = 5;
                    gunsInfo[69].btGunsAngelesNumbeer = 5;
                    gunsInfo[69].btBulletsRadiusesNumbeer = 5;
                    gunsInfo[69].btBulletsAngelesNumbeer = 5;
                    gunsInfo[69].btBulletSpritesCount = 0;
                    // Starts walking the "H Mortar T1" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[69].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[69].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[69].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[69].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 69, a dg of 2 stores 1.
                            gunsInfo[69].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[69].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 69, bps 16 stores 7.
                            gunsInfo[69].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 69's dr goes into btExplRadius.
                            gunsInfo[69].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "mortier")
                        {
                            // mortier for slot 69 is a byte.
                            gunsInfo[69].mortier = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[69].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[69].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[69].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 69 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[69].strRate = gunsInfo[69].shLoss.ToString();

                    // Slot 69 always gets btFlags 65.
                    gunsInfo[69].btFlags = 65;

                    // Slot 69 written.
                    continue;
                }

                // Slot 70, the last mortar and the highest slot written here, is filled by "H
                // Mortar T2".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Mortar T2")
                {
                    gunsInfo[70].btGunType = 70;
                    gunsInfo[70].strName = "H Mortar T2";
                    gunsInfo[70].btTypeName = 3;
                    // Slot 70 uses texture 20 with radius and angle index 5.
                    gunsInfo[70].btGunTextureNumber = 20;
                    gunsInfo[70].btGunsRadiusesNumbeer = 5;
                    gunsInfo[70].btGunsAngelesNumbeer = 5;
                    gunsInfo[70].btBulletsRadiusesNumbeer = 5;
                    gunsInfo[70].btBulletsAngelesNumbeer = 5;
                    gunsInfo[70].btBulletSpritesCount = 0;
                    // Begins the "H Mortar T2" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[70].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[70].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[70].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[70].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 70, a dg of 5 stores 4.
                            gunsInfo[70].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[70].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 70, bps 10 stores 12.
                            gunsInfo[70].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 70 is a byte.
                            gunsInfo[70].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "mortier")
                        {
                            // Slot 70's mortier is stored.
                            gunsInfo[70].mortier = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[70].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[70].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[70].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 70 attribute.
                        reader.MoveToNextAttribute();

                    }

                    gunsInfo[70].strRate = gunsInfo[70].shLoss.ToString();

                    // Slot 70 always gets btFlags 65.
                    gunsInfo[70].btFlags = 65;

                    // Slot 70 finished.
                    continue;
                }

                // Slot 36 is filled by "BFG". It is tested here, after slots 59–70; test order
                // does not matter, since each name matches only one block.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "BFG")
                {
                    gunsInfo[36].btGunType = 36;
                    gunsInfo[36].strName = "BFG";
                    // Slot 36 has btTypeName 4, texture and radius/angle index 9, and 2 bullet
                    // sprites. The Mentor slots 52–54 repeat these values.
                    gunsInfo[36].btTypeName = 4;
                    gunsInfo[36].btGunTextureNumber = 9;
                    gunsInfo[36].btGunsRadiusesNumbeer = 9;
                    gunsInfo[36].btGunsAngelesNumbeer = 9;
                    gunsInfo[36].btBulletsRadiusesNumbeer = 9;
                    gunsInfo[36].btBulletsAngelesNumbeer = 9;
                    gunsInfo[36].btBulletSpritesCount = 2;
                    // Starts the "BFG" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[36].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[36].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[36].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[36].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 36, a dg of 1 stores 0.
                            gunsInfo[36].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[36].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 36, bps 60 stores 2.
                            gunsInfo[36].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // The BFG reads dr into btExplRadius.
                            gunsInfo[36].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // fof is stored for slot 36, but the fixed flag below ignores it.
                            gunsInfo[36].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[36].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[36].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[36].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next "BFG" attribute.
                        reader.MoveToNextAttribute();
                    }

                    // Slot 36's rate text is the damage alone.
                    gunsInfo[36].strRate = gunsInfo[36].shLoss.ToString();

                    // Slot 36 always gets btFlags 1, the same base value the plain missiles get
                    // when fof is 0.
                    gunsInfo[36].btFlags = 1;
                    // Slot 36 finished.
                    continue;
                }

                // Slot 37 is filled by "Tesla".
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "Tesla")
                {
                    gunsInfo[37].btGunType = 37;
                    gunsInfo[37].strName = "Tesla";
                    // Slot 37 has btTypeName 5 and index 11 for texture, radii and angles, with no
                    // bullet sprites.
                    gunsInfo[37].btTypeName = 5;
                    gunsInfo[37].btGunTextureNumber = 11;
                    gunsInfo[37].btGunsRadiusesNumbeer = 11;
                    gunsInfo[37].btGunsAngelesNumbeer = 11;
                    gunsInfo[37].btBulletsRadiusesNumbeer = 11;
                    gunsInfo[37].btBulletsAngelesNumbeer = 11;
                    gunsInfo[37].btBulletSpritesCount = 0;
                    // Begins walking the "Tesla" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[37].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[37].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[37].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[37].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 37, a dg of 3 stores 2.
                            gunsInfo[37].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[37].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 37, bps 120 stores 1.
                            gunsInfo[37].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 37 reads dr; it has no fof, gauss, dp or flack test.
                            gunsInfo[37].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[37].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[37].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[37].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next "Tesla" attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[37].strRate = gunsInfo[37].shLoss.ToString();

                    // Slot 37 always gets btFlags 1.
                    gunsInfo[37].btFlags = 1;
                    // Slot 37 done.
                    continue;
                }

                // Slot 38 is matched by the XML name "Leech", but the text stored in strName is
                // "Mega Laser". Renaming the element in data.xml to "Mega Laser" would stop this
                // block from matching.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "Leech")
                {
                    gunsInfo[38].btGunType = 38;
                    gunsInfo[38].strName = "Mega Laser";
                    // Slot 38 alone has btTypeName 6, and it uses index 10 for texture, radii and
                    // angles.
                    gunsInfo[38].btTypeName = 6;
                    gunsInfo[38].btGunTextureNumber = 10;
                    gunsInfo[38].btGunsRadiusesNumbeer = 10;
                    gunsInfo[38].btGunsAngelesNumbeer = 10;
                    gunsInfo[38].btBulletsRadiusesNumbeer = 10;
                    gunsInfo[38].btBulletsAngelesNumbeer = 10;
                    gunsInfo[38].btBulletSpritesCount = 0;
                    // Starts the attribute walk for the "Leech" element.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[38].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[38].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[38].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[38].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 38, a dg of 2 stores 1.
                            gunsInfo[38].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[38].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 38, bps 4 stores 30.
                            gunsInfo[38].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 38 reads dr into btExplRadius.
                            gunsInfo[38].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[38].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        // This block also reads flack, dp and fof, but none of them changes
                        // strRate or btFlags for slot 38.
                        if (reader.Name == "flack")
                        {
                            gunsInfo[38].flack = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dp")
                        {
                            gunsInfo[38].btDisorderRate = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            gunsInfo[38].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[38].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[38].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next attribute for slot 38.
                        reader.MoveToNextAttribute();

                    }

                    // Slot 38's strRate holds the damage alone, with no flack part, even though
                    // flack is read.
                    gunsInfo[38].strRate = gunsInfo[38].shLoss.ToString();

                    // Slot 38 always gets btFlags 8, a value no other slot uses here.
                    gunsInfo[38].btFlags = 8;

                    // Slot 38 finished.
                    continue;
                }

                // Slot 49 is filled by "L Pioneer Tesla T1". It stores btGunType 37, the Tesla
                // slot's number, instead of its own slot index.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Pioneer Tesla T1")
                {
                    gunsInfo[49].btGunType = 37;
                    gunsInfo[49].strName = "L Pioneer Tesla T1";
                    // Slots 49–51 set the Tesla type name 5 and texture 11. They do not set the
                    // four radius and angle fields, which keep whatever the slot held before.
                    gunsInfo[49].btTypeName = 5;
                    gunsInfo[49].btGunTextureNumber = 11;
                    gunsInfo[49].btBulletSpritesCount = 0;
                    // Starts the "L Pioneer Tesla T1" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[49].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[49].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[49].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[49].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 49, a dg of 1 stores 0.
                            gunsInfo[49].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[49].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 49, bps 5 stores 24.
                            gunsInfo[49].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 49 is read as for Tesla.
                            gunsInfo[49].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[49].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[49].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[49].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 49 attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[49].strRate = gunsInfo[49].shLoss.ToString();

                    // Slot 49 always gets btFlags 1, matching the Tesla slot.
                    gunsInfo[49].btFlags = 1;
                    // Slot 49 finished.
                    continue;
                }

                // Slot 50 is filled by "M Pioneer Tesla T1", again with btGunType 37.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Pioneer Tesla T1")
                {
                    gunsInfo[50].btGunType = 37;
                    gunsInfo[50].strName = "M Pioneer Tesla T1";
                    // Slot 50 uses type name 5 and texture 11 but leaves its radius and angle
                    // fields unchanged.
                    gunsInfo[50].btTypeName = 5;
                    gunsInfo[50].btGunTextureNumber = 11;
                    gunsInfo[50].btBulletSpritesCount = 0;
                    // Begins the "M Pioneer Tesla T1" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[50].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[50].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[50].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[50].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 50, a dg of 2 stores 1.
                            gunsInfo[50].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[50].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 50, bps 3 stores 40.
                            gunsInfo[50].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 50's dr goes into btExplRadius.
                            gunsInfo[50].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[50].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[50].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[50].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 50 attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[50].strRate = gunsInfo[50].shLoss.ToString();

                    // Slot 50 always gets btFlags 1.
                    gunsInfo[50].btFlags = 1;
                    // Slot 50 done.
                    continue;
                }

                // Slot 51 is filled by "H Pioneer Tesla T1", with btGunType 37 like slots 49 and
                // 50.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Pioneer Tesla T1")
                {
                    gunsInfo[51].btGunType = 37;
                    gunsInfo[51].strName = "H Pioneer Tesla T1";
                    // Slot 51 gets type name 5 and texture 11 only; its radius and angle fields
                    // are left as they were.
                    gunsInfo[51].btTypeName = 5;
                    gunsInfo[51].btGunTextureNumber = 11;
                    gunsInfo[51].btBulletSpritesCount = 0;
                    // Starts walking the "H Pioneer Tesla T1" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[51].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[51].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[51].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[51].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 51, a dg of 4 stores 3.
                            gunsInfo[51].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            gunsInfo[51].fltBulletSpeed = int.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 51, bps 8 stores 15.
                            gunsInfo[51].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 51 is a byte.
                            gunsInfo[51].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[51].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[51].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[51].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 51 attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[51].strRate = gunsInfo[51].shLoss.ToString();

                    // Slot 51 always gets btFlags 1.
                    gunsInfo[51].btFlags = 1;
                    // Slot 51 finished.
                    continue;
                }

                // Slot 52 is filled by "L Mentor BFG T1" and stores btGunType 36, the BFG slot's
                // number.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "L Mentor BFG T1")
                {
                    gunsInfo[52].btGunType = 36;
                    gunsInfo[52].strName = "L Mentor BFG T1";
                    // Slots 52–54 copy the BFG's fixed values: type name 4, index 9, 2 bullet
                    // sprites. Unlike the Pioneer slots, they also set all four radius and angle
                    // fields.
                    gunsInfo[52].btTypeName = 4;
                    gunsInfo[52].btGunTextureNumber = 9;
                    gunsInfo[52].btGunsRadiusesNumbeer = 9;
                    gunsInfo[52].btGunsAngelesNumbeer = 9;
                    gunsInfo[52].btBulletsRadiusesNumbeer = 9;
                    gunsInfo[52].btBulletsAngelesNumbeer = 9;
                    gunsInfo[52].btBulletSpritesCount = 2;
                    // Begins the "L Mentor BFG T1" attribute walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[52].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[52].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[52].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[52].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 52, a dg of 3 stores 2.
                            gunsInfo[52].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            // Only the Mentor entries parse ds as a float, so a fractional speed
                            // such as 1.5 is accepted here. The invariant culture is used, so the
                            // file uses a dot as the decimal separator whatever the machine's
                            // regional settings.
                            gunsInfo[52].fltBulletSpeed = float.Parse(reader.GetAttribute(i), CultureInfo.InvariantCulture);
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 52, bps 6 stores 20.
                            gunsInfo[52].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 52 reads dr like the BFG.
                            gunsInfo[52].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // fof for slot 52 is stored; the fixed flag below ignores it.
                            gunsInfo[52].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[52].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[52].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[52].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 52 attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[52].strRate = gunsInfo[52].shLoss.ToString();

                    // Slot 52 always gets btFlags 1.
                    gunsInfo[52].btFlags = 1;
                    // Slot 52 done.
                    continue;
                }

                // Slot 53 is filled by "M Mentor BFG T1", with btGunType 36.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "M Mentor BFG T1")
                {
                    gunsInfo[53].btGunType = 36;
                    gunsInfo[53].strName = "M Mentor BFG T1";
                    // Slot 53 uses the BFG's type name 4, index 9 and 2 bullet sprites.
                    gunsInfo[53].btTypeName = 4;
                    gunsInfo[53].btGunTextureNumber = 9;
                    gunsInfo[53].btGunsRadiusesNumbeer = 9;
                    gunsInfo[53].btGunsAngelesNumbeer = 9;
                    gunsInfo[53].btBulletsRadiusesNumbeer = 9;
                    gunsInfo[53].btBulletsAngelesNumbeer = 9;
                    gunsInfo[53].btBulletSpritesCount = 2;
                    // Starts the "M Mentor BFG T1" walk.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[53].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[53].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[53].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[53].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 53, a dg of 1 stores 0.
                            gunsInfo[53].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            // Parsed as float, as in the other Mentor blocks, so this value
                            // uses a dot as the decimal separator on every machine.
                            gunsInfo[53].fltBulletSpeed = float.Parse(reader.GetAttribute(i), CultureInfo.InvariantCulture);
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 53, bps 12 stores 10.
                            gunsInfo[53].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // dr for slot 53 goes into btExplRadius.
                            gunsInfo[53].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // Slot 53's fof is kept but not tested.
                            gunsInfo[53].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[53].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[53].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[53].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Next slot 53 attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[53].strRate = gunsInfo[53].shLoss.ToString();

                    // Slot 53 always gets btFlags 1.
                    gunsInfo[53].btFlags = 1;
                    // Slot 53 finished.
                    continue;
                }

                // Slot 54 is filled by "H Mentor BFG T1", with btGunType 36.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "gun" && reader.GetAttribute(0) == "H Mentor BFG T1")
                {
                    gunsInfo[54].btGunType = 36;
                    gunsInfo[54].strName = "H Mentor BFG T1";
                    // Slot 54 uses the BFG's type name 4, index 9 and 2 bullet sprites.
                    gunsInfo[54].btTypeName = 4;
                    gunsInfo[54].btGunTextureNumber = 9;
                    gunsInfo[54].btGunsRadiusesNumbeer = 9;
                    gunsInfo[54].btGunsAngelesNumbeer = 9;
                    gunsInfo[54].btBulletsRadiusesNumbeer = 9;
                    gunsInfo[54].btBulletsAngelesNumbeer = 9;
                    gunsInfo[54].btBulletSpritesCount = 2;
                    // Begins walking the "H Mentor BFG T1" attributes.
                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "lv")
                        {
                            gunsInfo[54].btLevel = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "type")
                        {
                            gunsInfo[54].btType = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "feedback")
                        {
                            gunsInfo[54].btFeedback = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dmg")
                        {
                            gunsInfo[54].shLoss = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "dg")
                        {
                            // For slot 54, a dg of 2 stores 1.
                            gunsInfo[54].btBulletNumber = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                        }

                        if (reader.Name == "ds")
                        {
                            // A whole number such as "3" also parses here, giving 3f. Thousands
                            // separators are not accepted, so "1,000" throws FormatException.
                            gunsInfo[54].fltBulletSpeed = float.Parse(reader.GetAttribute(i), CultureInfo.InvariantCulture);
                        }

                        if (reader.Name == "bps")
                        {
                            // For slot 54, bps 9 stores 13.
                            gunsInfo[54].shReloadSpeed = (short)(120 / short.Parse(reader.GetAttribute(i)));
                        }

                        if (reader.Name == "dr")
                        {
                            // Slot 54 reads dr like the other BFG-type slots.
                            gunsInfo[54].btExplRadius = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "fof")
                        {
                            // fof for slot 54 is stored only.
                            gunsInfo[54].fof = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "cost")
                        {
                            gunsInfo[54].shCost = short.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip")
                        {
                            gunsInfo[54].btClip = byte.Parse(reader.GetAttribute(i));
                        }

                        if (reader.Name == "clip_reload")
                        {
                            gunsInfo[54].shClipReload = short.Parse(reader.GetAttribute(i));
                        }

                        // Moves to the next slot 54 attribute.
                        reader.MoveToNextAttribute();
                    }

                    gunsInfo[54].strRate = gunsInfo[54].shLoss.ToString();

                    // Slot 54 always gets btFlags 1.
                    gunsInfo[54].btFlags = 1;
                    // Slot 54 complete, and with it the last name test in the loop.
                    continue;
                }

            }

            // Reached once Read returns false at the end of the document, and releases data.xml.
            // If a parse throws earlier, this line is not reached.
            reader.Close();
        }
    }
}
