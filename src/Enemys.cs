/*
 * Fills the enemiesInfo table, slots 0 to 35, from the element attributes of data.xml. One forward
 * pass over the file tests every element node against thirty-six names: twelve enemy kinds, each
 * in a green, blue and red variant, and each name writes only its own slot. Inside a matched
 * element the attributes are visited one at a time, and simple numbers are parsed straight into
 * fields. The two compound strings, gun_points and hue, are kept as text and split once the
 * attribute loop ends. The kamikaze and f_kamikaze kinds also decode an onDead string into a blast
 * damage and radius, and a malformed number or a missing gun_points or hue throws out of the
 * method.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.Xml;
using System.Globalization;

namespace Legioner
{
    public partial class Enemy
    {
        /// <summary>
        /// Overwrites the fields of whichever enemiesInfo slots have a matching element in data.xml
        /// and returns nothing; the reader is its only state. A slot whose element is absent keeps
        /// the values it had before the call. A slot whose element appears twice is written twice,
        /// so for every attribute the later element carries, the later value wins. No parse
        /// exception is caught here, so a bad value ends the whole load and the exception reaches
        /// the caller.
        /// </summary>
        public void fnReadEnemiesData()
        {
            // Default settings do no validation and skip neither whitespace nor comments, so the
            // loop below sees those nodes too and relies on the NodeType test to pass over them. A
            // document type declaration is refused by the default settings and makes the reader
            // throw.
            XmlReaderSettings xrsSettings = new XmlReaderSettings();

            // The file name is relative, so it resolves against the process's current working
            // directory rather than the executable's folder; if no file is found there, Create
            // throws before any slot is touched.
            XmlReader xrXml = XmlReader.Create("data.xml", xrsSettings);

            // Read visits every node in document order at any nesting depth, so an enemy element
            // is found wherever it sits in the tree and no parent element is required. After a
            // matched element has been handled the reader rests on one of its attributes, and the
            // next Read moves on to the node after that element's start tag.
            while (xrXml.Read())
            {
                // Slot 0. The branches are plain ifs, not else-ifs, so all thirty-six tests run on
                // every node. Testing NodeType as well as Name keeps a later branch in the same
                // pass from firing once a match has moved the reader onto an attribute.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "legioner_green")
                {
                    // Stays empty if the element has no gun_points attribute; the split and
                    // Int16.Parse further down then meet an empty string and throw
                    // FormatException, so gun_points is in effect required on every enemy element.
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    // The same holds for hue: without the attribute, Byte.Parse of the empty first
                    // part throws, so hue is required as well.
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    // Moves from the element onto its first attribute, so Name in the chain below
                    // reports attribute names. With no attributes it returns false and leaves the
                    // reader on the element; AttributeCount is then 0 and the loop body does not
                    // run.
                    xrXml.MoveToFirstAttribute();
                    // AttributeCount still gives the owning element's attribute count while the
                    // reader sits on an attribute. The index i and the reader position advance
                    // together, one step per pass, so GetAttribute(i) returns the value of the
                    // very attribute whose Name is being tested.
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        // Names are compared exactly and case-sensitively; an attribute the chain
                        // does not list, or one spelled with other case such as HP, is passed over
                        // without error. The scin value is stored zero-based: "1" becomes 0 and
                        // "4" becomes 3. It is parsed as Int16 before the subtraction, so "0"
                        // gives -1, which the byte cast wraps to 255 in an unchecked context.
                        if (xrXml.Name == "scin")
                            enemiesInfo[0].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i))-1);
                        // Kept as raw text and split only after the loop, so hue may come before
                        // or after any other attribute of the element.
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        // Byte.Parse accepts 0 to 255 with optional surrounding whitespace; "300"
                        // throws OverflowException and "1.5" throws FormatException.
                        if (xrXml.Name == "scale")
                            enemiesInfo[0].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        // Shifted down by one, as scin is: a file value of 2 is stored as 1.
                        if (xrXml.Name == "weapon")
                            enemiesInfo[0].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i))-1);
                        // The invariant format fixes the decimal separator to a dot, so "1.5"
                        // reads as 1.5 whatever the machine's locale. The Byte and Int16 parses in
                        // this chain pass no format and use the current culture.
                        if (xrXml.Name == "spd")
                            enemiesInfo[0].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[0].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[0].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        // Int16 covers -32768 to 32767; "40000" throws OverflowException, and a
                        // negative value such as "-10" is accepted as written.
                        if (xrXml.Name == "hp")
                            enemiesInfo[0].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[0].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[0].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[0].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[0].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        // Read as text like hue and decoded after the loop, so its position among
                        // the attributes does not matter.
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        // Returns false on the last attribute and leaves the reader there; the
                        // loop ends on the count, not on this result. The branch therefore
                        // finishes with the reader on an attribute, and that is why the NodeType
                        // test fails in the branches that follow.
                        xrXml.MoveToNextAttribute();
                    }
                    // Splits the "x1,y1;x2,y2" layout into two points. For "12,-5;30,8" the parts
                    // are "12,-5" and "30,8". With fewer than two parts, the read of index 1 below
                    // throws IndexOutOfRangeException; parts after the second are ignored.
                    szGPMain = szGP.Split(';');

                    // First point: from "12,-5", X1 is 12 and Y1 is -5. Int16.Parse tolerates
                    // spaces around a number, so "12, -5" gives the same result.
                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[0].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[0].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    // Second point, read the same way from the part after the semicolon: "30,8"
                    // gives X2 30 and Y2 8. A part with no comma splits into one element, and
                    // reading index 1 then throws.
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[0].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[0].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    // Splits "r;g;b"; for "255;128;0" the channels become R 255, G 128 and B 0.
                    // Each part must fit a byte, and a hue with only two parts throws when the
                    // third one is read.
                    szHueMain = szHue.Split(';');
                    enemiesInfo[0].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[0].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[0].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 1, the second legioner variant. The branches share no code, so an attribute
                // added to one variant is read only by the branches that are given their own test
                // for it.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "legioner_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[1].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[1].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[1].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[1].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[1].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[1].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        // A value of "250" stores 250, while "32768" is one past the Int16 range
                        // and throws OverflowException, ending the whole load partway through the
                        // file.
                        if (xrXml.Name == "hp")
                            enemiesInfo[1].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[1].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[1].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[1].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[1].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    // Both points may be equal; "0,0;0,0" is valid and puts them both at the
                    // origin.
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[1].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[1].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[1].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[1].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    // Channels are taken in R, G, B order from the split parts, so "0;64;255"
                    // gives R 0, G 64 and B 255.
                    enemiesInfo[1].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[1].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[1].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 2 ends the legioner rows. Across the chain, kind number n in file order and
                // colour green, blue or red map to slot 3n plus 0, 1 or 2; mauler is kind 11, so
                // mauler_red lands at 3 × 11 + 2 = 35.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "legioner_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[2].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[2].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[2].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[2].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[2].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[2].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[2].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[2].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[2].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        // A byte field, so a reward above 255 cannot be written here; "255" is the
                        // largest value that loads.
                        if (xrXml.Name == "money")
                            enemiesInfo[2].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[2].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[2].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[2].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[2].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[2].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    // A hue such as "10;20;30;40" loads as 10, 20 and 30; the fourth part is never
                    // read.
                    szHueMain = szHue.Split(';');
                    enemiesInfo[2].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[2].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[2].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 3, first flyer variant: kind 1, green, 3 × 1 + 0.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "flyer_green")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[3].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[3].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[3].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        // A comma in spd is taken as a group separator under the invariant format,
                        // so "2,5" reads as 25 and not 2.5; "0.75" loads as 0.75.
                        if (xrXml.Name == "spd")
                            enemiesInfo[3].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        // Stored as a byte; a value such as "true" is not numeric and throws
                        // FormatException.
                        if (xrXml.Name == "air")
                            enemiesInfo[3].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[3].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[3].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[3].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[3].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[3].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[3].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    // Negative offsets are allowed on both axes; "-8,-3;8,-3" gives X1 -8, Y1 -3,
                    // X2 8 and Y2 -3.
                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[3].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[3].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[3].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[3].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[3].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[3].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[3].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 4, 3 × 1 + 1. Each field is written in place as soon as it parses, so a
                // failure partway through leaves slot 4 part-updated when the exception leaves the
                // method.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "flyer_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[4].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[4].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[4].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[4].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[4].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        // Stored as a raw byte; nothing in this method checks it against a set of
                        // allowed values.
                        if (xrXml.Name == "ai")
                            enemiesInfo[4].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[4].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[4].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[4].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[4].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[4].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    // Whitespace next to a separator stays in the parts, but Int16.Parse trims it,
                    // so "4,2 ; 6,2" still loads as 4, 2, 6 and 2.
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[4].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[4].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[4].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[4].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[4].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[4].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[4].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 5, last flyer variant; the centurion rows begin at slot 6.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "flyer_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[5].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        // Byte.Parse rejects a sign it cannot store: "-1" throws OverflowException
                        // instead of wrapping round the way scin and weapon can.
                        if (xrXml.Name == "scale")
                            enemiesInfo[5].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[5].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[5].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[5].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[5].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[5].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[5].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[5].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[5].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[5].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[5].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[5].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[5].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[5].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    // An empty channel, as in "255;;0", throws FormatException when G is parsed.
                    enemiesInfo[5].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[5].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[5].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 6, kind 2 green, 3 × 2 + 0.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "centurion_green")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[6].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[6].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[6].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[6].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[6].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[6].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        // A second centurion_green element later in the file would replace this hp
                        // and every other field it names, since each match rewrites slot 6 again.
                        if (xrXml.Name == "hp")
                            enemiesInfo[6].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[6].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[6].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[6].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[6].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // Only the first two comma parts are read, so a first point written "5,6,7"
                    // gives X1 5 and Y1 6, and the 7 is dropped.
                    enemiesInfo[6].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[6].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[6].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[6].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[6].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[6].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[6].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 7, 3 × 2 + 1.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "centurion_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[7].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[7].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[7].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[7].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[7].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[7].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[7].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        // Parsed as a byte, 0 to 255; col_r is the only col_ attribute this chain
                        // looks for.
                        if (xrXml.Name == "col_r")
                            enemiesInfo[7].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[7].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[7].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[7].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // For gun_points "100,-20;-100,-20" the first point is X1 100, Y1 -20, and the
                    // second, two lines down, is X2 -100, Y2 -20.
                    enemiesInfo[7].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[7].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[7].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[7].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[7].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[7].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[7].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 8, closing the centurion rows.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "centurion_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[8].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[8].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[8].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[8].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[8].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[8].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[8].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[8].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[8].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        // "0" is a valid money value and stores 0.
                        if (xrXml.Name == "money")
                            enemiesInfo[8].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[8].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[8].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[8].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[8].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[8].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    // With hue "200;30;30" this stores G 30, after R 200 on the previous line.
                    enemiesInfo[8].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[8].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[8].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 9, first of the ms_turret rows; the three turret kinds fill slots 9 to 17.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "ms_turret_green")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[9].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[9].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[9].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        // A speed of "0" or "0.0" parses to zero, and nothing here rejects it.
                        if (xrXml.Name == "spd")
                            enemiesInfo[9].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[9].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[9].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[9].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[9].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[9].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[9].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[9].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // Within the first part, the first comma piece is always X1 and the second Y1,
                    // so swapping the pair in the file swaps the axes.
                    enemiesInfo[9].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[9].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[9].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[9].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[9].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[9].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[9].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 10, 3 × 3 + 1.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "ms_turret_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[10].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[10].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[10].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[10].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[10].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[10].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[10].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        // A leading plus sign is allowed by Byte.Parse, so "+12" stores 12.
                        if (xrXml.Name == "col_r")
                            enemiesInfo[10].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[10].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[10].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[10].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // Each coordinate must fit Int16; "-32768" is the lowest value that loads and
                    // "40000,0" throws on X1.
                    enemiesInfo[10].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[10].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[10].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[10].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[10].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[10].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[10].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 11, the last ms_turret variant.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "ms_turret_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[11].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        // Values from "0" to "255" are stored unchanged; this method applies no
                        // other limit to scale.
                        if (xrXml.Name == "scale")
                            enemiesInfo[11].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[11].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[11].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[11].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[11].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[11].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[11].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[11].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[11].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[11].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[11].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[11].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[11].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[11].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    // R is parsed before G and B; if the G part fails, btHueR has already been
                    // overwritten.
                    szHueMain = szHue.Split(';');
                    enemiesInfo[11].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[11].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[11].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 12, first ls_turret variant, kind 4, green, 3 × 4 + 0.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "ls_turret_green")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[12].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[12].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[12].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[12].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        // An empty value, air="", throws FormatException, so an attribute that is
                        // present must carry a number even though one that is left out is simply
                        // skipped.
                        if (xrXml.Name == "air")
                            enemiesInfo[12].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[12].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[12].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[12].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[12].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[12].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[12].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // Digits only: "1e2" is not accepted by Int16.Parse and throws
                    // FormatException.
                    enemiesInfo[12].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[12].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[12].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[12].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[12].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[12].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[12].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 13, 3 × 4 + 1.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "ls_turret_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[13].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[13].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        // A weapon of "1" is stored as 0 and "3" as 2; "0" wraps to 255 as
                        // described for scin.
                        if (xrXml.Name == "weapon")
                            enemiesInfo[13].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[13].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[13].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[13].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[13].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[13].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[13].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[13].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[13].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // gun_points "7,14;21,28" yields X1 7 and Y1 14 here, and X2 21, Y2 28 two
                    // lines below.
                    enemiesInfo[13].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[13].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[13].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[13].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[13].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[13].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[13].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 14, last ls_turret variant.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "ls_turret_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[14].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[14].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[14].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[14].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[14].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[14].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[14].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[14].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[14].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        // Like the other byte counts, money here caps at 255 per enemy entry.
                        if (xrXml.Name == "money")
                            enemiesInfo[14].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[14].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[14].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[14].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[14].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[14].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    // Separators other than semicolons are not understood: "255,0,0" gives one
                    // part, and the read of index 1 throws.
                    szHueMain = szHue.Split(';');
                    enemiesInfo[14].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[14].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[14].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 15, first ac_turret variant, kind 5, green, 3 × 5 + 0.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "ac_turret_green")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[15].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[15].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[15].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[15].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[15].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[15].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        // The parse result replaces any hp already in slot 15; no value is added
                        // to or combined with an earlier one.
                        if (xrXml.Name == "hp")
                            enemiesInfo[15].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[15].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[15].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[15].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[15].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // A first point "3,4" stores X1 3 and Y1 4; a decimal such as "3.5,4" throws
                    // FormatException.
                    enemiesInfo[15].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[15].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[15].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[15].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[15].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[15].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[15].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 16, 3 × 5 + 1.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "ac_turret_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[16].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[16].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[16].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[16].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[16].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[16].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[16].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[16].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[16].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        // Only a value of 0 to 255 passes; "256" throws OverflowException and no
                        // later field of slot 16 is read.
                        if (xrXml.Name == "money")
                            enemiesInfo[16].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[16].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[16].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[16].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[16].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[16].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    // hue "12;34;56" stores R 12, G 34 and B 56.
                    enemiesInfo[16].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[16].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[16].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 17 ends the turret rows; slot 18 starts the first kind that reads onDead.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "ac_turret_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[17].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[17].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[17].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[17].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[17].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[17].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[17].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        // Surrounding spaces are allowed, so col_r=" 40 " stores 40.
                        if (xrXml.Name == "col_r")
                            enemiesInfo[17].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[17].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[17].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[17].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[17].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[17].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[17].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[17].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    // Three parts are needed even when two channels are zero, as in "90;0;0".
                    enemiesInfo[17].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[17].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[17].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 18, first kamikaze variant. Beyond the fields every branch fills, it reads
                // an onDead attribute and stores a blast damage and radius.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "kamikaze_green")
                {
                    // Empty unless gun_points is present, and as elsewhere its absence throws on
                    // parse, so kamikaze entries need gun points too.
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };
                    // Stays empty without an onDead attribute, and Substring(0, 8) below then
                    // throws ArgumentOutOfRangeException, so onDead is required for this kind.
                    string szOnDead = "";
                    // Filled only when onDead begins with mass_dmg; otherwise it stays empty and
                    // the Byte.Parse further down throws FormatException, so mass_dmg is the only
                    // onDead form that loads.
                    string szOnDeadDmg = "";
                    string szOnDeadRadius = "";

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[18].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[18].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[18].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[18].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[18].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[18].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[18].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[18].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[18].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[18].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[18].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);
                        // Matched exactly, so the attribute must be spelled onDead with a capital
                        // D; ondead is skipped like any unknown name.
                        if (xrXml.Name == "onDead")
                            szOnDead = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[18].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[18].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[18].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[18].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[18].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[18].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[18].btHueB = Byte.Parse(szHueMain[2]);

                    // Fixed-width layout: the eight letters mass_dmg, a separator at index 8, two
                    // damage characters at 9 and 10, another separator at 11, and two radius
                    // characters at 12 and 13. For "mass_dmg:25:40" damage is "25" and radius
                    // "40". The separator characters are never checked, so any character works in
                    // those positions.
                    if (szOnDead.Substring(0, 8) == "mass_dmg")
                    {
                        // Takes exactly two characters: "mass_dmg:5:40" would take "5:" and fail
                        // to parse, so a single-digit value needs a leading zero, as in "05".
                        szOnDeadDmg = szOnDead.Substring(9, 2);
                        // A string shorter than 14 characters throws here; anything past index 13
                        // is ignored, so "mass_dmg:25:40:x" loads as 25 and 40.
                        szOnDeadRadius = szOnDead.Substring(12, 2);
                    }
                    // Two characters cap both values at 99 even though the fields are bytes.
                    enemiesInfo[18].btOnDeadDamage = Byte.Parse(szOnDeadDmg);
                    enemiesInfo[18].btOnDeadRadius = Byte.Parse(szOnDeadRadius);
                }

                // Slot 19, 3 × 6 + 1; its onDead handling matches slot 18.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "kamikaze_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };
                    string szOnDead = "";
                    string szOnDeadDmg = "";
                    string szOnDeadRadius = "";

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[19].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[19].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[19].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[19].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[19].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[19].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[19].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[19].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[19].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[19].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[19].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);
                        // Held as text until the hue and gun point parses have run, so onDead is
                        // decoded last in this branch.
                        if (xrXml.Name == "onDead")
                            szOnDead = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[19].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[19].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[19].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[19].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[19].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[19].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[19].btHueB = Byte.Parse(szHueMain[2]);

                    // The prefix test is case-sensitive; "MASS_DMG:10:20" fails it, leaves the
                    // damage text empty, and throws on the parse below.
                    if (szOnDead.Substring(0, 8) == "mass_dmg")
                    {
                        // With "mass_dmg=08=30", index 9 starts "08", which parses to 8.
                        szOnDeadDmg = szOnDead.Substring(9, 2);
                        szOnDeadRadius = szOnDead.Substring(12, 2);
                    }
                    // Leading zeros are dropped by the parse: "08" stores 8 and "00" stores 0.
                    enemiesInfo[19].btOnDeadDamage = Byte.Parse(szOnDeadDmg);
                    enemiesInfo[19].btOnDeadRadius = Byte.Parse(szOnDeadRadius);
                }

                // Slot 20, last kamikaze variant.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "kamikaze_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };
                    string szOnDead = "";
                    string szOnDeadDmg = "";
                    string szOnDeadRadius = "";

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[20].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[20].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[20].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[20].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[20].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[20].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[20].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[20].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[20].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[20].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[20].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);
                        // Any attribute order works: onDead may come before scin, since it is only
                        // stored as text inside the loop.
                        if (xrXml.Name == "onDead")
                            szOnDead = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[20].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[20].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[20].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[20].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[20].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[20].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[20].btHueB = Byte.Parse(szHueMain[2]);

                    // A value of exactly "mass_dmg" passes this test at length 8, then
                    // Substring(9, 2) throws because the string ends too early.
                    if (szOnDead.Substring(0, 8) == "mass_dmg")
                    {
                        szOnDeadDmg = szOnDead.Substring(9, 2);
                        szOnDeadRadius = szOnDead.Substring(12, 2);
                    }
                    // Damage and radius are written one after the other, so a bad radius leaves
                    // the new damage already stored in slot 20.
                    enemiesInfo[20].btOnDeadDamage = Byte.Parse(szOnDeadDmg);
                    enemiesInfo[20].btOnDeadRadius = Byte.Parse(szOnDeadRadius);
                }

                // Slot 21, first spartan variant, kind 7, green, 3 × 7 + 0; spartan reads no
                // onDead.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "spartan_green")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[21].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[21].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[21].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[21].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        // "1" stores 1 and "0" stores 0; any byte value is kept as given.
                        if (xrXml.Name == "air")
                            enemiesInfo[21].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[21].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[21].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[21].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[21].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[21].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[21].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // For gun_points "-1,2;3,-4" this stores X1 -1, Y1 2, X2 3 and Y2 -4.
                    enemiesInfo[21].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[21].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[21].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[21].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[21].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[21].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[21].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 22, 3 × 7 + 1.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "spartan_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[22].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[22].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[22].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[22].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[22].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[22].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        // A leading plus sign is allowed: "+300" stores 300.
                        if (xrXml.Name == "hp")
                            enemiesInfo[22].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[22].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[22].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[22].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[22].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[22].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[22].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[22].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[22].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    // hue "128;128;128" stores the same value in all three channels.
                    enemiesInfo[22].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[22].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[22].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 23, last spartan variant.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "spartan_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[23].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[23].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[23].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[23].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[23].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        // Whitespace-only text such as "  " is not a number and throws
                        // FormatException.
                        if (xrXml.Name == "ai")
                            enemiesInfo[23].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[23].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[23].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[23].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[23].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[23].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // The gun point split runs only after every attribute has been read, so
                    // gun_points placed first or last in the element gives the same result.
                    enemiesInfo[23].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[23].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[23].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[23].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[23].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[23].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[23].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 24, first f_kamikaze variant, kind 8, green, 3 × 8 + 0; it decodes onDead
                // the same way as the kamikaze rows.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "f_kamikaze_green")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };
                    // As in the kamikaze rows, an element without onDead throws on the Substring
                    // below.
                    string szOnDead = "";
                    string szOnDeadDmg = "";
                    string szOnDeadRadius = "";

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[24].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[24].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[24].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[24].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[24].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[24].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[24].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[24].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[24].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[24].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[24].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);
                        // Only the text is captured here; its layout is checked after the hue
                        // parse.
                        if (xrXml.Name == "onDead")
                            szOnDead = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[24].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[24].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[24].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[24].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[24].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[24].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[24].btHueB = Byte.Parse(szHueMain[2]);

                    // "mass_dmg 30 45", with spaces as separators, passes and yields 30 and 45.
                    if (szOnDead.Substring(0, 8) == "mass_dmg")
                    {
                        // Byte.Parse trims spaces, so "mass_dmg: 5: 9" reads " 5" as 5 and " 9" as
                        // 9.
                        szOnDeadDmg = szOnDead.Substring(9, 2);
                        szOnDeadRadius = szOnDead.Substring(12, 2);
                    }
                    // "-1" in the damage slot throws OverflowException, because a byte holds no
                    // sign.
                    enemiesInfo[24].btOnDeadDamage = Byte.Parse(szOnDeadDmg);
                    enemiesInfo[24].btOnDeadRadius = Byte.Parse(szOnDeadRadius);
                }

                // Slot 25, 3 × 8 + 1.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "f_kamikaze_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };
                    string szOnDead = "";
                    string szOnDeadDmg = "";
                    string szOnDeadRadius = "";

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[25].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[25].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[25].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[25].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[25].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[25].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[25].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[25].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[25].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[25].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[25].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);
                        // A duplicate onDead on one element is not possible, since the XML reader
                        // rejects repeated attribute names.
                        if (xrXml.Name == "onDead")
                            szOnDead = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[25].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[25].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[25].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[25].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[25].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[25].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[25].btHueB = Byte.Parse(szHueMain[2]);

                    // An onDead shorter than eight characters, such as "none", throws
                    // ArgumentOutOfRangeException on this Substring.
                    if (szOnDead.Substring(0, 8) == "mass_dmg")
                    {
                        szOnDeadDmg = szOnDead.Substring(9, 2);
                        szOnDeadRadius = szOnDead.Substring(12, 2);
                    }
                    // "mass_dmg:99:99" gives the highest damage and radius this layout can carry,
                    // 99 each.
                    enemiesInfo[25].btOnDeadDamage = Byte.Parse(szOnDeadDmg);
                    enemiesInfo[25].btOnDeadRadius = Byte.Parse(szOnDeadRadius);

                }

                // Slot 26, last f_kamikaze variant; the mentor rows begin at 27.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "f_kamikaze_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };
                    string szOnDead = "";
                    string szOnDeadDmg = "";
                    string szOnDeadRadius = "";

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[26].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[26].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[26].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[26].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[26].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[26].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[26].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[26].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[26].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[26].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[26].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);
                        // With no matching attribute the text stays empty, so the Substring below
                        // throws.
                        if (xrXml.Name == "onDead")
                            szOnDead = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[26].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[26].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[26].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[26].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[26].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[26].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[26].btHueB = Byte.Parse(szHueMain[2]);

                    // Both substrings are taken only inside this block, so a wrong prefix leaves
                    // both values empty.
                    if (szOnDead.Substring(0, 8) == "mass_dmg")
                    {
                        szOnDeadDmg = szOnDead.Substring(9, 2);
                        szOnDeadRadius = szOnDead.Substring(12, 2);
                    }
                    // "mass_dmg:12:03" stores damage 12 here and radius 3 on the next line.
                    enemiesInfo[26].btOnDeadDamage = Byte.Parse(szOnDeadDmg);
                    enemiesInfo[26].btOnDeadRadius = Byte.Parse(szOnDeadRadius);
                }

                // Slot 27, first mentor variant, kind 9, green, 3 × 9 + 0.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "mentor_green")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[27].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[27].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[27].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        // "3" and "3.0" both load as 3; a leading minus is accepted too, so "-1.5"
                        // loads as -1.5.
                        if (xrXml.Name == "spd")
                            enemiesInfo[27].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[27].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[27].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[27].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[27].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[27].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[27].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[27].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // With gun_points "6,0;-6,0" the two points are mirrored on the X axis.
                    enemiesInfo[27].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[27].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[27].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[27].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[27].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[27].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[27].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 28, 3 × 9 + 1.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "mentor_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[28].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[28].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[28].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[28].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[28].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[28].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[28].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        // "0" through "255" load; "00255" also loads as 255, since leading zeros
                        // are allowed.
                        if (xrXml.Name == "col_r")
                            enemiesInfo[28].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[28].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[28].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[28].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // Whitespace-only pieces throw; ",5;1,1" fails because X1's part is empty.
                    enemiesInfo[28].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[28].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[28].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[28].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[28].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[28].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[28].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 29, last mentor variant.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "mentor_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[29].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[29].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[29].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[29].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[29].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        // Left at its previous value if the element carries no ai attribute,
                        // because only listed attributes write fields.
                        if (xrXml.Name == "ai")
                            enemiesInfo[29].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[29].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[29].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[29].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[29].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[29].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[29].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[29].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[29].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[29].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    // A hue channel of "256" throws OverflowException; "255" is the highest that
                    // loads.
                    enemiesInfo[29].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[29].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[29].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 30, first protector variant, kind 10, green, 3 × 10 + 0.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "protector_green")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[30].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[30].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[30].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[30].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[30].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[30].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[30].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[30].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        // The file value goes into the field unchanged; nothing here scales or
                        // clamps it.
                        if (xrXml.Name == "armor")
                            enemiesInfo[30].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[30].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[30].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // gun_points "1,1;1,1" places both points at 1, 1.
                    enemiesInfo[30].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[30].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[30].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[30].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[30].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[30].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[30].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 31, 3 × 10 + 1.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "protector_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[31].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[31].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[31].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[31].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[31].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[31].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[31].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[31].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[31].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[31].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        // Int16, so "-5" loads as a negative value and "33000" throws
                        // OverflowException.
                        if (xrXml.Name == "exp")
                            enemiesInfo[31].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[31].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[31].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[31].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[31].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    // hue "5;10;15" stores R 5, G 10 and B 15.
                    enemiesInfo[31].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[31].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[31].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 32, last protector variant.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "protector_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[32].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        // Re-assigned on each hue attribute found; a single element can carry only
                        // one, so the value is the one written on this element.
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[32].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[32].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[32].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[32].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[32].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[32].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[32].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[32].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[32].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[32].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // The first part must hold at least two comma pieces; a lone "9" throws on the
                    // read of Y1.
                    enemiesInfo[32].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[32].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[32].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[32].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[32].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[32].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[32].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 33, first mauler variant, kind 11, green, 3 × 11 + 0.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "mauler_green")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        // "10" stores 9 after the shift down by one.
                        if (xrXml.Name == "scin")
                            enemiesInfo[33].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[33].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[33].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[33].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[33].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[33].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[33].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[33].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[33].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[33].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[33].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    // gun_points "2,3;4,5" stores X1 2, Y1 3, then X2 4 and Y2 5.
                    enemiesInfo[33].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[33].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[33].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[33].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    enemiesInfo[33].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[33].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[33].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 34, 3 × 11 + 1.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "mauler_blue")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[34].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[34].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[34].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[34].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[34].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[34].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "hp")
                            enemiesInfo[34].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[34].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[34].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        // "128" stores 128; a fraction such as "12.5" throws FormatException.
                        if (xrXml.Name == "money")
                            enemiesInfo[34].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[34].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[34].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[34].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[34].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[34].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    // hue "1;2;3" stores R 1, G 2 and B 3.
                    enemiesInfo[34].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[34].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[34].btHueB = Byte.Parse(szHueMain[2]);
                }

                // Slot 35, last mauler variant and the highest slot this method writes.
                if (xrXml.NodeType == XmlNodeType.Element && xrXml.Name == "mauler_red")
                {
                    string szGP = "";
                    string[] szGPMain = new string[2] { "", "" };
                    string[] szGPSub = new string[2] { "", "" };
                    string szHue = "";
                    string[] szHueMain = new string[3] { "", "", "" };

                    xrXml.MoveToFirstAttribute();
                    for (int i = 0; i < xrXml.AttributeCount; i++)
                    {
                        if (xrXml.Name == "scin")
                            enemiesInfo[35].btScin = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "hue")
                            szHue = xrXml.GetAttribute(i);
                        if (xrXml.Name == "scale")
                            enemiesInfo[35].btScale = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "weapon")
                            enemiesInfo[35].btWeapon = (byte)(Int16.Parse(xrXml.GetAttribute(i)) - 1);
                        if (xrXml.Name == "spd")
                            enemiesInfo[35].fltSpeed = float.Parse(xrXml.GetAttribute(i), NumberFormatInfo.InvariantInfo);
                        if (xrXml.Name == "air")
                            enemiesInfo[35].btAir = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "ai")
                            enemiesInfo[35].btAI = Byte.Parse(xrXml.GetAttribute(i));
                        // "1" is the smallest positive value; "0" and negatives are stored as
                        // given, without a check.
                        if (xrXml.Name == "hp")
                            enemiesInfo[35].shHP = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "col_r")
                            enemiesInfo[35].btColR = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "armor")
                            enemiesInfo[35].btArmor = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "money")
                            enemiesInfo[35].btMoney = Byte.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "exp")
                            enemiesInfo[35].shExp = Int16.Parse(xrXml.GetAttribute(i));
                        if (xrXml.Name == "gun_points")
                            szGP = xrXml.GetAttribute(i);

                        xrXml.MoveToNextAttribute();
                    }
                    szGPMain = szGP.Split(';');

                    szGPSub = szGPMain[0].Split(',');
                    enemiesInfo[35].shGunPointX1 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[35].shGunPointY1 = Int16.Parse(szGPSub[1]);
                    szGPSub = szGPMain[1].Split(',');
                    enemiesInfo[35].shGunPointX2 = Int16.Parse(szGPSub[0]);
                    enemiesInfo[35].shGunPointY2 = Int16.Parse(szGPSub[1]);

                    szHueMain = szHue.Split(';');
                    // With hue "64;32;16" this stores R 64, then G 32 and B 16 on the next two
                    // lines.
                    enemiesInfo[35].btHueR = Byte.Parse(szHueMain[0]);
                    enemiesInfo[35].btHueG = Byte.Parse(szHueMain[1]);
                    enemiesInfo[35].btHueB = Byte.Parse(szHueMain[2]);
                }
            }
            // Reached once Read returns false at the end of the document; it releases the reader
            // and the file it opened.
            xrXml.Close();
        }
    }
}
