/*
 * Pastes the rows held in copyList into the 8-column grid rows of myList at the cursor (Row, Col).
 * When pctype is 'A' it first parses the address fields of every copied cell and tests them
 * against fixed number windows. If that passes, it sorts the first copied row into one of five
 * block groups by its type, opens room with repeated insert_Click1 calls, then writes the copied
 * cells and redraws. funList holds the block rectangles; they are checked to refuse or snap the
 * target, and entries are dropped when a block is replaced. Row is shifted around insert_Click1
 * calls to pick where rows open, then restored. The paths are a single function block, a single
 * basic cell, or a multi-row paste of range + 1 rows.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Text;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace plcprogram
{
	public partial class MainForm : System.Windows.Forms.Form
	{
				
		/// <summary>
		/// Pastes copyList at (Row, Col). The address check runs first, then rows are inserted to
		/// make room, then the data is copied in and the grid is refreshed. Any rejection shows a
		/// message and returns with the grid unchanged, except where the target was already moved
		/// or cleared.
		/// </summary>
		private void paste_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            // start, number, stepNumber, paramNumber and TextNumber are set once, outside both
            // loops, and are never reset. A cell that parses nothing is checked again against the
            // values from the last cell that did, even if that cell was on an earlier row.
            int start = 0, number = 0, stepNumber = 0, num = 0, TextNumber = 0, chnum = 0, paramNumber = 0;
            // Starts true and is only ever cleared. It alone decides between pasting and showing
            // the out-of-range warning at the end.
            bool flagRange = true;
            // Starts false, so cells seen before the first type 26, 27 or 30–33 cell skip the
            // second parsing block below.
            bool flagTT = false;
            // Sets the text control to "2" before any check. It happens even when the paste is
            // later rejected.
            text.Text = "2";
            // The flags below are all derived from copyList, so Retractcopy runs before any of
            // them are read.
            Retractcopy();
            // The address check runs only when pctype is 'A'. For any other value, flagRange stays
            // true and nothing in copyList is checked.
            if (pctype == 'A')
            {
                // Walks every copied row. num and chnum are reused later as plain counters, so
                // their values after these loops carry no meaning.
                for (num = 0; num < copyList.Count; num++)
                {
                    // Each copyList entry is cast to copyData[] and read as 8 cells. An entry of
                    // another type throws InvalidCastException, and a shorter array throws
                    // IndexOutOfRangeException.
                    copyData[] myArray = (copyData[])copyList[num];
                    for (chnum = 0; chnum < 8; chnum++)
                    {
                        // Types with no case here, such as 0, 1, 6–14, 21 and 22, parse nothing
                        // and leave every parsed field as it was.
                        switch (myArray[chnum].type)
                        {
                            // Types 2–5 read one four-digit field after a one-character prefix.
                            // For example, an address whose characters 1–4 are "0012" gives start
                            // 12, which lies in the 0–15 window.
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                                // Substring(1, 4) takes four characters after the first one. An
                                // address shorter than 5 characters throws
                                // ArgumentOutOfRangeException. Non-digit characters make int.Parse
                                // throw FormatException.
                                start = int.Parse(myArray[chnum].addr.Substring(1, 4));
                                break;
                            case 15:
                                // Types 15 and 17 store the whole address as a plain integer, not
                                // as a field at a fixed position.
                                paramNumber = int.Parse(myArray[chnum].addr);
                                // This value is only tested against the limit of 18 further down.
                                // It is not tested against the start, number and step windows.
                                break;
                            case 16:
                                // Type 16 reads the same field, at the same position, as types
                                // 2–5, 23 and 24.
                                start = int.Parse(myArray[chnum].addr.Substring(1, 4));
                                break;
                            case 17:
                                TextNumber = int.Parse(myArray[chnum].addr);
                                break;
                            case 18:
                                // Type 18 addresses hold three four-digit fields, at positions
                                // 5–8, 10–13 and 15–18, so they need at least 19 characters.
                                start = int.Parse(myArray[chnum].addr.Substring(5, 4));
                                // Worked case: if characters 5–8, 10–13 and 15–18 read "0010",
                                // "0600" and "0241", then start is 10, number 600 and stepNumber
                                // 241. All three lie inside the windows below, so the cell passes.
                                number = int.Parse(myArray[chnum].addr.Substring(10, 4));
                                stepNumber = int.Parse(myArray[chnum].addr.Substring(15, 4));
                                break;
                            case 19:
                                // Type 19 reads the same start and number fields as type 18 but no
                                // step field, so stepNumber keeps its earlier value.
                                start = int.Parse(myArray[chnum].addr.Substring(5, 4));
                                number = int.Parse(myArray[chnum].addr.Substring(10, 4));
                                break;
                            case 20:
                                // Type 20 carries no start field. Only positions 9–12 and 14–17
                                // are read.
                                number = int.Parse(myArray[chnum].addr.Substring(9, 4));
                                // An address of type 20 needs at least 18 characters for this
                                // field.
                                stepNumber = int.Parse(myArray[chnum].addr.Substring(14, 4));
                                break;
                            case 23:
                                // Types 23 and 24 read the single start field at positions 1–4,
                                // the same as types 2–5.
                                start = int.Parse(myArray[chnum].addr.Substring(1, 4));
                                break;
                            case 24:
                                start = int.Parse(myArray[chnum].addr.Substring(1, 4));
                                break;
                            case 25:
                                start = int.Parse(myArray[chnum].addr.Substring(1, 4));
                                // Type 25 reads two fields, at 1–4 and 6–9, so its address needs
                                // at least 10 characters.
                                number = int.Parse(myArray[chnum].addr.Substring(6, 4));
                                break;
                            case 26:
                            case 27:
                            case 30:
                            case 31:
                            case 32:
                            case 33:
                                // flagTT is never cleared. Once set, the block below runs for
                                // every later cell, but it only parses cells of types 26, 27 and
                                // 30–33.
                                flagTT = true;
                                break;
                            case 34:
                                // Type 34 reads only start, from positions 5–8, the same place as
                                // types 18, 19, 28 and 29.
                                start = int.Parse(myArray[chnum].addr.Substring(5, 4));
                                break;
                            case 28:
                                // Types 28 and 29 parse the same three fields as type 18.
                                start = int.Parse(myArray[chnum].addr.Substring(5, 4));
                                number = int.Parse(myArray[chnum].addr.Substring(10, 4));
                                stepNumber = int.Parse(myArray[chnum].addr.Substring(15, 4));
                                break;
                            case 29:
                                start = int.Parse(myArray[chnum].addr.Substring(5, 4));
                                number = int.Parse(myArray[chnum].addr.Substring(10, 4));
                                stepNumber = int.Parse(myArray[chnum].addr.Substring(15, 4));
                                break;
                            // Types 35 and 36 always fail the check. Type 35 lets the loop
                            // continue; type 36 also leaves through the break below.
                            case 35:
                                flagRange = false;
                                break;
                            case 36:
                                flagRange = false;
                                break;
                        }
                        // This block runs after the switch, so a type 26, 27 or 30–33 cell is
                        // parsed in the same pass that first sets flagTT.
                        if (flagTT)
                        {
                            // Types 26 and 27 read their fields here rather than in the switch,
                            // because the start field may be blank.
                            if (myArray[chnum].type == 26 || myArray[chnum].type == 27)
                            {
                                // A blank first character means the start field is absent, so only
                                // the number field at positions 6–9 is read.
                                if (char.Parse(myArray[chnum].addr.Substring(0, 1)) != ' ')
                                {
                                    // char.Parse on a one-character substring returns that
                                    // character. An empty address throws in Substring before
                                    // char.Parse runs. For example, a non-blank first character
                                    // with "0003" at 1–4 and "0040" at 6–9 gives start 3 and
                                    // number 40.
                                    start = int.Parse(myArray[chnum].addr.Substring(1, 4));
                                    number = int.Parse(myArray[chnum].addr.Substring(6, 4));
                                }
                                else
                                {
                                    // start is not touched in this case, so it keeps whatever an
                                    // earlier cell set. A blank first character with "0007" at 6–9
                                    // gives number 7.
                                    number = int.Parse(myArray[chnum].addr.Substring(6, 4));
                                }
                            }
                            // Types 30–33 need at least 15 characters, because the step field ends
                            // at position 14.
                            if (myArray[chnum].type == 30 || myArray[chnum].type == 31 || myArray[chnum].type == 32 || myArray[chnum].type == 33)
                            {
                                // A blank at position 5 means the number field is absent. The
                                // start field (positions 1–4) and the step field (positions 11–14)
                                // are still read.
                                if (char.Parse(myArray[chnum].addr.Substring(5, 1)) != ' ')
                                {
                                    // Example: "0100" at 1–4, "0005" at 6–9 and "0600" at 11–14
                                    // give start 100, number 5 and stepNumber 600, all inside the
                                    // windows.
                                    start = int.Parse(myArray[chnum].addr.Substring(1, 4));
                                    number = int.Parse(myArray[chnum].addr.Substring(6, 4));
                                    stepNumber = int.Parse(myArray[chnum].addr.Substring(11, 4));
                                }
                                else
                                {
                                    start = int.Parse(myArray[chnum].addr.Substring(1, 4));
                                    // number is not touched in this case, so it keeps its value
                                    // from an earlier cell.
                                    stepNumber = int.Parse(myArray[chnum].addr.Substring(11, 4));
                                }
                            }
                        }
                        // Every parsed number must fall in one of the allowed windows 0–15, 32–55,
                        // 64–81, 96–127, 200–232, 240–241 or 596–639. For example, 600 passes,
                        // while 20, 130 and 700 each clear flagRange. A number left at 0 always
                        // passes.
                        if ((start > 15 && start < 32) || (start > 55 && start < 64) || (start > 81 && start < 96) || (start > 127 && start < 200) || (start > 232 && start < 240) || (start > 241 && start < 596) || start > 639
                            || (number > 15 && number < 32) || (number > 55 && number < 64) || (number > 81 && number < 96) || (number > 127 && number < 200) || (number > 232 && number < 240) || (number > 241 && number < 596) || number > 639
                            || (stepNumber > 15 && stepNumber < 32) || (stepNumber > 55 && stepNumber < 64) || (stepNumber > 81 && stepNumber < 96) || (stepNumber > 127 && stepNumber < 200) || (stepNumber > 232 && stepNumber < 240) || (stepNumber > 241 && stepNumber < 596) || stepNumber > 639)
                        {
                            // The windows are inclusive at both ends: 15 and 32 pass, while 16 and
                            // 31 fail. Any negative value also passes, because no lower bound is
                            // tested.
                            flagRange = false;
                            // This break leaves only the current row's cell loop. The outer loop
                            // goes on, but flagRange is only ever set to false here, so one
                            // failure rejects the whole paste.
                            break;
                        }
                        // Parameter numbers up to 18 are accepted.
                        if (paramNumber > 18)
                        {
                            // Example: paramNumber 18 passes and 19 fails. Like the window
                            // failure, this break stops only the current row's cells.
                            flagRange = false;
                            break;
                        }
                        if (myArray[chnum].type == 36)
                        {
                            flagRange = false;
                            break;
                        }   
                    }
                }
            }
            // When flagRange is false, nothing below runs, no rows are inserted and only the
            // warning at the end shows.
            if (flagRange)
            {
                // The group tests below form one else-if chain, so at most one of the five group
                // flags becomes true. Selectfun is set later, from funList.
                bool Select = false, SelectT = false, SelectTT = false, SelectTTT = false, SelectTTTT = false, Selectfun = false;
                // Holds the type of an existing block whose first row is Row. It stays 0 when no
                // block starts there.
                int funType = 0;
                // copyList must hold at least one row, or this cast throws. Only the first copied
                // row decides which group the block falls in.
                copyData[] copyDataZero = (copyData[])copyList[0];
                // The else-if order matters. 13/14 are tested only in column 0, and every other
                // code only in column 4. SelectTTT is the fallback for any remaining column-4 type
                // above 12.
                if (copyDataZero[0].type == 13 || copyDataZero[0].type == 14 || copyDataZero[4].type == 15 || copyDataZero[4].type == 21 || copyDataZero[4].type == 22)
                {
                    // The Select group. The insert counts and copy spans further down treat it as
                    // a block two rows tall.
                    Select = true;
                }
                else if (copyDataZero[4].type == 16 || copyDataZero[4].type == 24 || copyDataZero[4].type == 34)
                {
                    // The SelectT group, treated as three rows tall by the insert counts and
                    // copyfun(2).
                    SelectT = true;
                }
                else if (copyDataZero[4].type == 18)
                {
                    // The SelectTTTT group, the tallest, treated as seven rows tall.
                    SelectTTTT = true;
                }
                else if (copyDataZero[4].type == 19 || copyDataZero[4].type == 23 || copyDataZero[4].type == 26 || copyDataZero[4].type == 27 || copyDataZero[4].type == 35 || copyDataZero[4].type == 36)
                {
                    // The SelectTT group, treated as four rows tall.
                    SelectTT = true;
                }
                else if (copyDataZero[4].type > 12)
                {
                    // Column-4 types such as 17, 20, 25 and 28–33 land here, with a five-row span.
                    // If column 4 holds a type of 12 or below and column 0 is not 13 or 14, no
                    // group flag is set.
                    SelectTTT = true;
                }
                // Nothing is pasted while cp is false.
                if (cp)
                {
                    // When both block and block1 are set, element_Click and then one insert_Click1
                    // run before any check on the target.
                    if (block && block1)
                    {
                        element_Click(sender, e);
                        insert_Click1(sender, e);
                    }
                    // If cp1 is set, a single row is pasted: a function block or one basic cell.
                    // Otherwise the multi-row branch at the bottom copies range + 1 rows.
                    if (cp1)
                    {
                        // Casts the same copyList[0] entry as copyDataZero, so both names refer to
                        // one array.
                        copyData[] copyDataOne = (copyData[])copyList[0];
                        // A type above 12 in column 0 or column 4 takes the function-block path.
                        // Every other first row takes the single basic-cell path in the else
                        // branch.
                        if (copyDataOne[0].type > 12 || copyDataOne[4].type > 12)
                        {
                            // Before a block is placed, node flags equal to 1 on the row above are
                            // set to 0. Other node values are left as they are.
                            if (Row > 0)
                            {
                                // Row - 1 is read only when Row > 0, so pasting at row 0 never
                                // touches a row above.
                                myData[] myArray = (myData[])myList[Row - 1];
                                for (num = 0; num < 8; num++)
                                {
                                    if (myArray[num].node == 1)
                                    {
                                        myArray[num].node = 0;
                                    }
                                }
                            }
                            // The refusal must run before the snap. The snap rewrites Row and Col,
                            // and later entries in funList are tested against the moved position.
                            for (chnum = 0; chnum < funList.Count; chnum++)
                            {
                                // Each funList entry is a DetectRegion whose Start and End bounds
                                // are inclusive, as every comparison here uses <= and >=.
                                DetectRegion node = (DetectRegion)funList[chnum];
                                // Row lies inside a block below its first row. Pasting in a column
                                // outside that block is refused, because it would split the block.
                                if (Row <= node.End.RowRegion && Row > node.Start.RowRegion)
                                {
                                    // Example: a block over rows 5–6 and columns 4–7. Row 6 with
                                    // Col 2 is refused. Row 5 with Col 2 passes this test, because
                                    // the first row of a block is excluded.
                                    if (Col > node.End.ColRegion || Col < node.Start.ColRegion)
                                    {
                                        // Every message in this method is chosen by comparing the
                                        // culture name with "zh-CN". Any other culture, including
                                        // other Chinese ones, gets the resource text.
                                        if (ci.ToString() != "zh-CN")
                                        {
                                            // Resource "84" holds the text for this refusal in
                                            // cultures other than zh-CN.
                                            MessageBox.Show(manager.GetString("84"));
                                        }
                                        else
                                        {
                                            // The built-in text means "Cannot paste a function
                                            // instruction here".
                                            MessageBox.Show("不能在此粘贴功能指令");
                                        }
                                        // The return comes before any insert or copy. Only the
                                        // node flags cleared above, and anything done by the
                                        // block/block1 step, remain changed.
                                        return;
                                    }
                                }
                                // A cursor anywhere inside a block's rectangle is moved to the
                                // block's top-left cell, so the new block replaces it from its
                                // origin.
                                if (Row <= node.End.RowRegion && Row >= node.Start.RowRegion && Col <= node.End.ColRegion && Col >= node.Start.ColRegion)
                                {
                                    // Example: a block over rows 5–6 and columns 4–7. Row 6 with
                                    // Col 5 becomes Row 5 with Col 4.
                                    Row = node.Start.RowRegion;
                                    Col = node.Start.ColRegion;
                                }
                            }
                            // A block starting at Row is cleared cell by cell and dropped from
                            // funList. Its type goes into funType, which then selects the height
                            // adjustment below.
                            for (chnum = 0; chnum < funList.Count; chnum++)
                            {
                                DetectRegion node = (DetectRegion)funList[chnum];
                                // Only a block whose first row equals Row matches. The snap above
                                // has already moved a cursor inside any block to that block's
                                // first row.
                                if (Row == node.Start.RowRegion)
                                {
                                    Selectfun = true;
                                    funType = node.type;
                                    // stepNumber is reused here as a row counter, since its parsed
                                    // value is no longer needed once the range check is over.
                                    for (stepNumber = node.Start.RowRegion; stepNumber <= node.End.RowRegion; stepNumber++)
                                    {
                                        myData[] myArray = (myData[])myList[stepNumber];
                                        for (num = node.Start.ColRegion; num <= node.End.ColRegion; num++)
                                        {
                                            // Only type and color are cleared over the block's
                                            // rectangle. addr and node keep their old values until
                                            // the copy below overwrites them.
                                            myArray[num].type = 0;
                                            myArray[num].color = 0;
                                        }
                                    }
                                    funList.RemoveAt(chnum);
                                }
                            }
                            // When a block already starts at Row, only the height difference is
                            // inserted. This runs at Row + (old span - 1). The spans match the
                            // fresh-paste counts below: 2 for the Select group, 3 for SelectT, 4
                            // for SelectTT, 5 for SelectTTT and 7 for SelectTTTT. For example,
                            // SelectTTTT over an old 16/24/34 block inserts 7 - 3 = 4 rows at Row
                            // + 2. If the old block is as tall or taller, nothing is inserted.
                            if (Selectfun)
                            {
                                // The new block's group alone picks the branch. A new Select block
                                // has no branch, because its two-row span is the shortest, so it
                                // never needs extra rows.
                                if (SelectT)
                                {
                                    switch (funType)
                                    {
                                        // An old 13/14/15/21/22 block spans 2 rows. SelectT spans
                                        // 3, so one row is opened at Row + 1.
                                        case 13: case 14: case 15: case 21: case 22:
                                            {
                                                // Row is shifted only around the inserts and then
                                                // restored, so the copy further down still starts at
                                                // the block's first row.
                                                Row++;
                                                for (chnum = 0; chnum < 1; chnum++)
                                                {
                                                    insert_Click1(sender, e);
                                                }
                                                Row--;
                                                myData[] myArray = (myData[])myList[Row + 1];
                                                // Clears the color flag on column Col of the row
                                                // where the rows were opened.
                                                myArray[Col].color = 0;
                                                break;
                                            }
                                    }
                                }
                                else if (SelectTT)
                                {
                                    // For SelectTT, four rows tall: an old two-row block gets 2
                                    // rows at Row + 1, and an old three-row block gets 1 row at
                                    // Row + 2.
                                    switch (funType)
                                    {
                                        case 13: case 14: case 15: case 21: case 22:
                                            {
                                                Row++;
                                                for (chnum = 0; chnum < 2; chnum++)
                                                {
                                                    insert_Click1(sender, e);
                                                }
                                                Row--;
                                                myData[] myArray = (myData[])myList[Row + 1];
                                                myArray[Col].color = 0;
                                                break;
                                            }
                                    }
                                    // A second switch on the same funType. Its cases do not
                                    // overlap the first switch, so at most one of them inserts.
                                    switch (funType)
                                    {
                                        case 16: case 24: case 34:
                                            {
                                                // Example: an old type 16 block over rows 10–12 with
                                                // Row 10. Row becomes 12 for one insert and then
                                                // returns to 10, leaving rows 10–13 for the new
                                                // four-row block.
                                                Row += 2;
                                                for (chnum = 0; chnum < 1; chnum++)
                                                {
                                                    insert_Click1(sender, e);
                                                }
                                                Row -= 2;
                                                myData[] myArray = (myData[])myList[Row + 2];
                                                myArray[Col].color = 0;
                                                break;
                                            }
                                    }                              
                                }
                                else if (SelectTTT)
                                {
                                    // For SelectTTT, five rows tall: old two-, three- and four-row
                                    // blocks get 3, 2 and 1 extra rows, opened at Row + 1, Row + 2
                                    // and Row + 3.
                                    switch (funType)
                                    {
                                        case 13: case 14: case 15: case 21: case 22:
                                            {
                                                Row++;
                                                for (chnum = 0; chnum < 3; chnum++)
                                                {
                                                    insert_Click1(sender, e);
                                                }
                                                Row--;
                                                myData[] myArray = (myData[])myList[Row + 1];
                                                myArray[Col].color = 0;
                                                break;
                                            }
                                    }
                                    switch (funType)
                                    {
                                        case 16: case 24: case 34:
                                            {
                                                Row += 2;
                                                for (chnum = 0; chnum < 2; chnum++)
                                                {
                                                    insert_Click1(sender, e);
                                                }
                                                Row -= 2;
                                                myData[] myArray = (myData[])myList[Row + 2];
                                                myArray[Col].color = 0;
                                                break;
                                            }
                                    }
                                    // The third switch covers old four-row blocks, the last height
                                    // shorter than the SelectTTT span.
                                    switch (funType)
                                    {
                                        // An old 19/23/26/27/35/36 block spans 4 rows. SelectTTT
                                        // spans 5, so one row is opened at Row + 3.
                                        case 19: case 23: case 26: case 27: case 35: case 36:
                                            {
                                                Row += 3;
                                                for (chnum = 0; chnum < 1; chnum++)
                                                {
                                                    insert_Click1(sender, e);
                                                }
                                                Row -= 3;
                                                myData[] myArray = (myData[])myList[Row + 3];
                                                myArray[Col].color = 0;
                                                break;
                                            }
                                    }                              
                                }
                                else if (SelectTTTT)
                                {
                                    // For SelectTTTT, seven rows tall: old blocks of 2, 3, 4 and 5
                                    // rows get 5, 4, 3 and 2 extra rows, each opened just below
                                    // the old block's last row.
                                    switch (funType)
                                    {
                                        case 13: case 14: case 15: case 21: case 22:
                                            {
                                                Row++;
                                                for (chnum = 0; chnum < 5; chnum++)
                                                {
                                                    insert_Click1(sender, e);
                                                }
                                                Row--;
                                                myData[] myArray = (myData[])myList[Row + 1];
                                                myArray[Col].color = 0;
                                                break;
                                            }
                                    }
                                    switch (funType)
                                    {
                                        case 16: case 24: case 34:
                                            {
                                                Row += 2;
                                                for (chnum = 0; chnum < 4; chnum++)
                                                {
                                                    insert_Click1(sender, e);
                                                }
                                                Row -= 2;
                                                myData[] myArray = (myData[])myList[Row + 2];
                                                myArray[Col].color = 0;
                                                break;
                                            }
                                    }
                                    switch (funType)
                                    {
                                        case 19: case 23: case 26: case 27: case 35: case 36:
                                            {
                                                Row += 3;
                                                for (chnum = 0; chnum < 3; chnum++)
                                                {
                                                    insert_Click1(sender, e);
                                                }
                                                Row -= 3;
                                                myData[] myArray = (myData[])myList[Row + 3];
                                                myArray[Col].color = 0;
                                                break;
                                            }
                                    }
                                    switch (funType)
                                    {
                                        // These types fall into the SelectTTT group, with a span
                                        // of 5. SelectTTTT spans 7, so 2 rows are opened at Row +
                                        // 4.
                                        case 17: case 20: case 25: case 28: case 29: case 30: case 31: case 32: case 33:
                                            {
                                                Row += 4;
                                                for (chnum = 0; chnum < 2; chnum++)
                                                {
                                                    insert_Click1(sender, e);
                                                }
                                                Row -= 4;
                                                myData[] myArray = (myData[])myList[Row + 4];
                                                myArray[Col].color = 0;
                                                break;
                                            }
                                    }                              
                                }
                            }
                            else
                            {
                                // On the last list row, the full span of the new block is
                                // appended: 2, 3, 4, 5 or 7 rows.
                                if (Row == (myList.Count - 1))
                                {
                                    // No occupancy check runs on this path. The count depends only
                                    // on the group flag, and with no group flag set nothing is
                                    // inserted.
                                    if (Select)
                                    {
                                        // The Select group also clears the type in column 3 of the
                                        // target row before appending.
                                        myData[] copyArray1 = (myData[])myList[Row];
                                        copyArray1[3].type = 0;
                                        for (chnum = 0; chnum < 2; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                    }
                                    else if (SelectT)
                                    {
                                        for (chnum = 0; chnum < 3; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                    }
                                    else if (SelectTT)
                                    {
                                        for (chnum = 0; chnum < 4; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                    }
                                    else if (SelectTTT)
                                    {
                                        for (chnum = 0; chnum < 5; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                    }
                                    else if (SelectTTTT)
                                    {
                                        for (chnum = 0; chnum < 7; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                    } 
                                }
                                else
                                {
                                    // These are snapshots of rows Row+1 to Row+6, read before any
                                    // insert shifts the grid. A row at or past RowCount keeps 0 in
                                    // every slot, so it reads as empty. Row+1 stores all 8 types.
                                    // Deeper rows store only column 0 and columns 4–6, plus the
                                    // node flags of columns 1–6.
                                    int copyTypeCon0 = 0;
                                    // No variable carries the number 6. The suffixes run 0–5 and
                                    // then continue from 7.
                                    int copyTypeCon1 = 0;
                                    int copyTypeCon2 = 0;
                                    int copyTypeCon3 = 0;
                                    int copyTypeCon4 = 0;
                                    int copyTypeCon5 = 0;
                                    int copyTypeCon7 = 0;
                                    int copyTypeCon8 = 0;
                                    int copyTypeCon9 = 0;
                                    int copyTypeCon10 = 0;
                                    int copyTypeCon11 = 0;
                                    int copyTypeCon12 = 0;
                                    int copyTypeCon13 = 0;
                                    int copyTypeCon14 = 0;
                                    int copyTypeCon15 = 0;
                                    int copyTypeCon16 = 0;
                                    int copyTypeCon17 = 0;
                                    int copyTypeCon18 = 0;
                                    int copyTypeCon19 = 0;
                                    int copyTypeCon20 = 0;
                                    int copyTypeCon21 = 0;
                                    int copyTypeCon22 = 0;
                                    int copyTypeCon23 = 0;
                                    int copyTypeCon24 = 0;
                                    int copyTypeCon25 = 0;
                                    int copyTypeCon26 = 0;
                                    int copyTypeCon27 = 0;
                                    int copyTypeCon28 = 0;
                                    int copyTypeCon29 = 0;
                                    int copyTypeCon30 = 0;
                                    int copyTypeCon31 = 0;
                                    int copyTypeCon32 = 0;
                                    int copyTypeCon33 = 0;
                                    int copyTypeCon34 = 0;
                                    int copyTypeCon35 = 0;
                                    int copyTypeCon36 = 0;
                                    int copyTypeCon37 = 0;
                                    int copyTypeCon38 = 0;
                                    int copyTypeCon39 = 0;
                                    int copyTypeCon40 = 0;
                                    int copyTypeCon41 = 0;
                                    int copyTypeCon42 = 0;
                                    int copyTypeCon43 = 0;
                                    int copyTypeCon44 = 0;
                                    int copyTypeCon45 = 0;
                                    int copyTypeCon46 = 0;
                                    int copyTypeCon47 = 0;
                                    int copyTypeCon48 = 0;
                                    int copyTypeCon49 = 0;
                                    int copyTypeCon50 = 0;
                                    int copyTypeCon51 = 0;
                                    int copyTypeCon52 = 0;
                                    int copyTypeCon53 = 0;
                                    int copyTypeCon54 = 0;
                                    int copyTypeCon55 = 0;
                                    int copyTypeCon56 = 0;
                                    int copyTypeCon57 = 0;
                                    int copyTypeCon58 = 0;
                                    int copyTypeCon59 = 0;
                                    int copyTypeCon60 = 0;
                                    int copyTypeCon61 = 0;
                                    int copyTypeCon62 = 0;
                                    int copyTypeCon63 = 0;
                                    int copyTypeCon64 = 0;
                                    // A reference to the target row's own array, not a snapshot.
                                    // It is only read in the occupancy tests below.
                                    myData[] copyArray = (myData[])myList[Row];
                                    // The guard uses RowCount, not myList.Count, so rows past
                                    // RowCount are treated as empty even if the list holds them.
                                    if (Row <= RowCount - 2)
                                    {
                                        // For Row + 1, copyTypeCon0 holds column 0's type, 7–13
                                        // hold the types of columns 1–7, and 29–34 hold the node
                                        // flags of columns 1–6. Example: with RowCount 10, Row 8
                                        // reads row 9, while Row 9 reads nothing.
                                        myData[] copyArray1 = (myData[])myList[Row + 1];
                                        copyTypeCon0 = copyArray1[0].type;
                                        copyTypeCon7 = copyArray1[1].type;
                                        copyTypeCon8 = copyArray1[2].type;
                                        copyTypeCon9 = copyArray1[3].type;
                                        copyTypeCon10 = copyArray1[4].type;
                                        copyTypeCon11 = copyArray1[5].type;
                                        copyTypeCon12 = copyArray1[6].type;
                                        copyTypeCon13 = copyArray1[7].type;
                                        copyTypeCon29 = copyArray1[1].node;
                                        copyTypeCon30 = copyArray1[2].node;
                                        copyTypeCon31 = copyArray1[3].node;
                                        copyTypeCon32 = copyArray1[4].node;
                                        copyTypeCon33 = copyArray1[5].node;
                                        copyTypeCon34 = copyArray1[6].node;
                                    }
                                    // Example: with RowCount 10, Row + 2 is read only when Row is
                                    // 7 or less.
                                    if (Row <= RowCount - 3)
                                    {
                                        myData[] copyArray2 = (myData[])myList[Row + 2];
                                        // For Row + 2, copyTypeCon1 holds column 0's type, 14–16
                                        // hold the types of columns 4–6, and 35–40 hold the node
                                        // flags of columns 1–6.
                                        copyTypeCon1 = copyArray2[0].type;
                                        copyTypeCon14 = copyArray2[4].type;
                                        copyTypeCon15 = copyArray2[5].type;
                                        copyTypeCon16 = copyArray2[6].type;
                                        copyTypeCon35 = copyArray2[1].node;
                                        copyTypeCon36 = copyArray2[2].node;
                                        copyTypeCon37 = copyArray2[3].node;
                                        copyTypeCon38 = copyArray2[4].node;
                                        copyTypeCon39 = copyArray2[5].node;
                                        copyTypeCon40 = copyArray2[6].node;
                                    }
                                    if (Row <= RowCount - 4)
                                    {
                                        myData[] copyArray3 = (myData[])myList[Row + 3];
                                        // For Row + 3, copyTypeCon2 holds column 0's type, 17–19
                                        // hold the types of columns 4–6, and 41–46 hold the node
                                        // flags of columns 1–6.
                                        copyTypeCon2 = copyArray3[0].type;
                                        copyTypeCon17 = copyArray3[4].type;
                                        copyTypeCon18 = copyArray3[5].type;
                                        copyTypeCon19 = copyArray3[6].type;
                                        copyTypeCon41 = copyArray3[1].node;
                                        copyTypeCon42 = copyArray3[2].node;
                                        copyTypeCon43 = copyArray3[3].node;
                                        copyTypeCon44 = copyArray3[4].node;
                                        copyTypeCon45 = copyArray3[5].node;
                                        copyTypeCon46 = copyArray3[6].node;
                                    }
                                    if (Row <= RowCount - 5)
                                    {
                                        myData[] copyArray4 = (myData[])myList[Row + 4];
                                        // For Row + 4, copyTypeCon3 holds column 0's type, 20–22
                                        // hold the types of columns 4–6, and 47–52 hold the node
                                        // flags of columns 1–6.
                                        copyTypeCon3 = copyArray4[0].type;
                                        copyTypeCon20 = copyArray4[4].type;
                                        copyTypeCon21 = copyArray4[5].type;
                                        copyTypeCon22 = copyArray4[6].type;
                                        copyTypeCon47 = copyArray4[1].node;
                                        copyTypeCon48 = copyArray4[2].node;
                                        copyTypeCon49 = copyArray4[3].node;
                                        copyTypeCon50 = copyArray4[4].node;
                                        copyTypeCon51 = copyArray4[5].node;
                                        copyTypeCon52 = copyArray4[6].node;
                                    }
                                    if (Row <= RowCount - 6)
                                    {
                                        myData[] copyArray5 = (myData[])myList[Row + 5];
                                        // For Row + 5, copyTypeCon4 holds column 0's type, 23–25
                                        // hold the types of columns 4–6, and 53–58 hold the node
                                        // flags of columns 1–6.
                                        copyTypeCon4 = copyArray5[0].type;
                                        copyTypeCon23 = copyArray5[4].type;
                                        copyTypeCon24 = copyArray5[5].type;
                                         copyTypeCon25 = copyArray5[6].type;
                                         copyTypeCon53 = copyArray5[1].node;
                                         copyTypeCon54 = copyArray5[2].node;
                                         copyTypeCon55 = copyArray5[3].node;
                                         copyTypeCon56 = copyArray5[4].node;
                                         copyTypeCon57 = copyArray5[5].node;
                                         copyTypeCon58 = copyArray5[6].node;
                                    }
                                    if (Row <= RowCount - 7)
                                    {
                                        myData[] copyArray6 = (myData[])myList[Row + 6];
                                        // For Row + 6, copyTypeCon5 holds column 0's type, 26–28
                                        // hold the types of columns 4–6, and 59–64 hold the node
                                        // flags of columns 1–6.
                                        copyTypeCon5 = copyArray6[0].type;
                                        copyTypeCon26 = copyArray6[4].type;
                                        copyTypeCon27 = copyArray6[5].type;
                                        copyTypeCon28 = copyArray6[6].type;
                                        copyTypeCon59 = copyArray6[1].node;
                                        copyTypeCon60 = copyArray6[2].node;
                                        copyTypeCon61 = copyArray6[3].node;
                                        copyTypeCon62 = copyArray6[4].node;
                                        copyTypeCon63 = copyArray6[5].node;
                                        copyTypeCon64 = copyArray6[6].node;
                                    }
                                    // Rows are opened at the first occupied row inside the new
                                    // block's span, and the count is the span minus that offset.
                                    // For example, SelectTT meeting content at Row + 3 inserts 4 -
                                    // 3 = 1 row there. If the target row itself is occupied, the
                                    // whole span is inserted at Row.
                                    if (Select && (copyArray[0].type != 0 || copyArray[1].type != 0 || copyArray[2].type != 0 || copyArray[3].type != 0 || copyArray[4].type != 0 || copyArray[5].type != 0 || copyArray[6].type != 0 || copyArray[7].type != 0 || copyArray[1].node != 0 || copyArray[2].node != 0 || copyArray[3].node != 0 || copyArray[4].node != 0 || copyArray[5].node != 0 || copyArray[6].node != 0 ))
                                    {
                                        // A block at column 0 conflicts with any content on the
                                        // target row. A block at column 4 conflicts only with a
                                        // type above 12 in column 0, or with content in columns
                                        // 3–6.
                                        if(copyDataOne[0].type > 12 && (copyArray[0].type != 0 || copyArray[1].type != 0 || copyArray[2].type != 0 || copyArray[3].type != 0 || copyArray[4].type != 0 || copyArray[5].type != 0 || copyArray[6].type != 0 || copyArray[7].type != 0 || copyArray[1].node != 0 || copyArray[2].node != 0 || copyArray[3].node != 0 || copyArray[4].node != 0 || copyArray[5].node != 0 || copyArray[6].node != 0))
                                        {
                                            // A column-0 Select block opens both of its rows at
                                            // Row itself when anything at all occupies the target
                                            // row.
                                            for (chnum = 0; chnum < 2; chnum++)
                                            {
                                                insert_Click1(sender, e);
                                            }
                                            myData[] copyArray1 = (myData[])myList[Row];
                                            // Clears the color flag at column Col of whichever row
                                            // sits at Row after the inserts.
                                            copyArray1[Col].color = 0;
                                        }
                                        else if(copyDataOne[4].type > 12&&  (copyArray[0].type > 12 || copyArray[3].type != 0 || copyArray[4].type != 0 || copyArray[5].type != 0 || copyArray[4].node != 0 || copyArray[5].node != 0 || copyArray[6].node != 0))
                                        {
                                            // Example: a column-4 block whose target row holds
                                            // only type 1 in column 1 matches neither inner test.
                                            // No rows are inserted, and the Row + 1 test is
                                            // skipped because the outer branch was taken.
                                            for (chnum = 0; chnum < 2; chnum++)
                                            {
                                                insert_Click1(sender, e);
                                            }
                                            myData[] copyArray1 = (myData[])myList[Row];
                                            copyArray1[Col].color = 0;
                                        }
                                    }
                                    else if (Select && (copyTypeCon29 != 0 || copyTypeCon30 != 0 || copyTypeCon31 != 0 || copyTypeCon32 != 0 || copyTypeCon33 != 0 || copyTypeCon34 != 0 || copyTypeCon0 != 0 || copyTypeCon7 != 0 || copyTypeCon8 != 0 || copyTypeCon9 != 0 || copyTypeCon10 != 0 || copyTypeCon11 != 0 || copyTypeCon12 != 0 || copyTypeCon13 != 0 || Row == RowCount - 2))
                                    {
                                        // Row == RowCount - 2 also counts as a hit. Then Row + 1
                                        // is at index RowCount - 1, and one row is opened at Row +
                                        // 1.
                                        if (copyDataOne[0].type > 12 && (copyTypeCon29 != 0 || copyTypeCon30 != 0 || copyTypeCon31 != 0 || copyTypeCon32 != 0 || copyTypeCon33 != 0 || copyTypeCon34 != 0 || copyTypeCon0 != 0 || copyTypeCon7 != 0 || copyTypeCon8 != 0 || copyTypeCon9 != 0 || copyTypeCon10 != 0 || copyTypeCon11 != 0 || copyTypeCon12 != 0 || copyTypeCon13 != 0 || Row == RowCount - 2))
                                        {
                                            Row++;
                                            for (chnum = 0; chnum < 1; chnum++)
                                            {
                                                insert_Click1(sender, e);
                                            }
                                            Row--;
                                            myData[] copyArray1 = (myData[])myList[Row + 1];
                                            copyArray1[Col].color = 0;
                                        }
                                        else if (copyDataOne[4].type > 12 && (copyTypeCon0 > 12 || copyTypeCon31 != 0 || copyTypeCon32 != 0 || copyTypeCon33 != 0 || copyTypeCon10 != 0 || copyTypeCon11 != 0 || copyTypeCon12 != 0 || Row == RowCount - 2))
                                        {
                                            // For a column-4 block, Row + 1 conflicts only with a
                                            // column-0 type above 12, types in columns 4–6, or
                                            // node flags in columns 3–5.
                                            Row++;
                                            for (chnum = 0; chnum < 1; chnum++)
                                            {
                                                insert_Click1(sender, e);
                                            }
                                            Row--;
                                            myData[] copyArray1 = (myData[])myList[Row + 1];
                                            copyArray1[Col].color = 0;
                                        }
                                    }
                                    // Columns 0–3 of an occupied target row are ignored here,
                                    // because a block at column 4 leaves them free.
                                    if (SelectT && ( copyArray[4].type != 0 || copyArray[5].type != 0 || copyArray[6].type != 0 || copyArray[1].node != 0 || copyArray[2].node != 0 || copyArray[3].node != 0 || copyArray[4].node != 0 || copyArray[5].node != 0 || copyArray[6].node != 0))
                                    {
                                        // For SelectT the chain tests Row, then Row + 1, then Row
                                        // + 2, and stops at the first hit. For example, content
                                        // only at Row + 2 inserts 3 - 2 = 1 row there.
                                        for (chnum = 0; chnum < 3; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        myData[] copyArray1 = (myData[])myList[Row];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectT && (copyTypeCon10 != 0 || copyTypeCon11 != 0 || copyTypeCon12 != 0 || Row == RowCount - 2 || copyTypeCon0 != 0 || copyTypeCon29 != 0 || copyTypeCon30 != 0 || copyTypeCon31 != 0 || copyTypeCon32 != 0 || copyTypeCon33 != 0 || copyTypeCon34 != 0))
                                    {
                                        // At this level SelectT treats any nonzero column-0 type
                                        // on Row + 1 as a conflict, while the deeper levels and
                                        // the other groups count only types above 12.
                                        Row++;
                                        for (chnum = 0; chnum < 2; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row--;
                                        myData[] copyArray1 = (myData[])myList[Row + 1];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectT && (copyTypeCon14 != 0 || copyTypeCon15 != 0 || copyTypeCon16 != 0 || Row == RowCount - 3 || copyTypeCon1 > 12 || copyTypeCon35 != 0 || copyTypeCon36 != 0 || copyTypeCon37 != 0 || copyTypeCon38 != 0 || copyTypeCon39 != 0 || copyTypeCon40 != 0))
                                    {
                                        // Row == RowCount - 3 counts as a hit here, because it
                                        // places Row + 2 at index RowCount - 1.
                                        Row += 2;
                                        for (chnum = 0; chnum < 1; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row -= 2;
                                        myData[] copyArray1 = (myData[])myList[Row + 2];
                                        copyArray1[Col].color = 0;
                                    }
                                    if (SelectTT && (copyArray[4].type != 0 || copyArray[5].type != 0 || copyArray[6].type != 0 || copyArray[1].node != 0 || copyArray[2].node != 0 || copyArray[3].node != 0 || copyArray[4].node != 0 || copyArray[5].node != 0 || copyArray[6].node != 0))
                                    {
                                        // An occupied target row opens the full four-row span at
                                        // Row.
                                        for (chnum = 0; chnum < 4; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        myData[] copyArray1 = (myData[])myList[Row + 1];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTT && (copyTypeCon10 != 0 || copyTypeCon11 != 0 || copyTypeCon12 != 0 || Row == RowCount - 2 || copyTypeCon0 > 12 || copyTypeCon29 != 0 || copyTypeCon30 != 0 || copyTypeCon31 != 0 || copyTypeCon32 != 0 || copyTypeCon33 != 0 || copyTypeCon34 != 0))
                                    {
                                        // Example: content only in column 5 of Row + 1 inserts 4 -
                                        // 1 = 3 rows at Row + 1.
                                        Row++;
                                        for (chnum = 0; chnum < 3; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row--;
                                        myData[] copyArray1 = (myData[])myList[Row + 1];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTT && (copyTypeCon14 != 0 || copyTypeCon15 != 0 || copyTypeCon16 != 0 || Row == RowCount - 3 || copyTypeCon1 > 12 || copyTypeCon35 != 0 || copyTypeCon36 != 0 || copyTypeCon37 != 0 || copyTypeCon38 != 0 || copyTypeCon39 != 0 || copyTypeCon40 != 0))
                                    {
                                        Row += 2;
                                        for (chnum = 0; chnum < 2; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row -= 2;
                                        myData[] copyArray1 = (myData[])myList[Row + 2];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTT && (copyTypeCon17 != 0 || copyTypeCon18 != 0 || copyTypeCon19 != 0 || Row == RowCount - 4 || copyTypeCon2 > 12 || copyTypeCon41 != 0 || copyTypeCon42 != 0 || copyTypeCon43 != 0 || copyTypeCon44 != 0 || copyTypeCon45 != 0 || copyTypeCon46 != 0))
                                    {
                                        // The last SelectTT level: a hit at Row + 3 opens 4 - 3 =
                                        // 1 row there.
                                        Row += 3;
                                        for (chnum = 0; chnum < 1; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row -= 3;
                                        myData[] copyArray1 = (myData[])myList[Row + 3];
                                        copyArray1[Col].color = 0;
                                    }
                                    if (SelectTTT && (copyArray[4].type != 0 || copyArray[5].type != 0 || copyArray[6].type != 0 || copyArray[1].node != 0 || copyArray[2].node != 0 || copyArray[3].node != 0 || copyArray[4].node != 0 || copyArray[5].node != 0 || copyArray[6].node != 0))
                                    {
                                        // The SelectTTT chain goes one level deeper than SelectTT
                                        // and ends with Row + 4.
                                        for (chnum = 0; chnum < 5; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        myData[] copyArray1 = (myData[])myList[Row + 1];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTTT && (copyTypeCon10 != 0 || copyTypeCon11 != 0 || copyTypeCon12 != 0 || Row == RowCount - 2 || copyTypeCon0 > 12 || copyTypeCon29 != 0 || copyTypeCon30 != 0 || copyTypeCon31 != 0 || copyTypeCon32 != 0 || copyTypeCon33 != 0 || copyTypeCon34 != 0))
                                    {
                                        Row++;
                                        for (chnum = 0; chnum < 4; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row--;
                                        myData[] copyArray1 = (myData[])myList[Row + 1];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTTT && (copyTypeCon14 != 0 || copyTypeCon15 != 0 || copyTypeCon16 != 0 || Row == RowCount - 3 || copyTypeCon1 > 12 || copyTypeCon35 != 0 || copyTypeCon36 != 0 || copyTypeCon37 != 0 || copyTypeCon38 != 0 || copyTypeCon39 != 0 || copyTypeCon40 != 0))
                                    {
                                        Row += 2;
                                        for (chnum = 0; chnum < 3; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row -= 2;
                                        myData[] copyArray1 = (myData[])myList[Row + 2];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTTT && (copyTypeCon17 != 0 || copyTypeCon18 != 0 || copyTypeCon19 != 0 || Row == RowCount - 4 || copyTypeCon2 > 12 || copyTypeCon41 != 0 || copyTypeCon42 != 0 || copyTypeCon43 != 0 || copyTypeCon44 != 0 || copyTypeCon45 != 0 || copyTypeCon46 != 0))
                                    {
                                        Row += 3;
                                        for (chnum = 0; chnum < 2; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row -= 3;
                                        myData[] copyArray1 = (myData[])myList[Row + 3];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTTT && (copyTypeCon20 != 0 || copyTypeCon21 != 0 || copyTypeCon22 != 0 || Row == RowCount - 5 || copyTypeCon3 > 12 || copyTypeCon47 != 0 || copyTypeCon48 != 0 || copyTypeCon49 != 0 || copyTypeCon50 != 0 || copyTypeCon51 != 0 || copyTypeCon52 != 0))
                                    {
                                        // Example: content found only at Row + 4 inserts 5 - 4 = 1
                                        // row there. Row is restored before the color flag is
                                        // cleared on the row at Row + 4.
                                        Row += 4;
                                        for (chnum = 0; chnum < 1; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row -= 4;
                                        myData[] copyArray1 = (myData[])myList[Row + 4];
                                        copyArray1[Col].color = 0;
                                    }
                                    if (SelectTTTT && (copyArray[4].type != 0 || copyArray[5].type != 0 || copyArray[6].type != 0 || copyArray[1].node != 0 || copyArray[2].node != 0 || copyArray[3].node != 0 || copyArray[4].node != 0 || copyArray[5].node != 0 || copyArray[6].node != 0))
                                    {
                                        // The SelectTTTT chain is the longest. It tests Row
                                        // through Row + 6 and inserts 7 minus the offset of the
                                        // first hit.
                                        for (chnum = 0; chnum < 7; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        myData[] copyArray1 = (myData[])myList[Row + 1];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTTTT && (copyTypeCon10 != 0 || copyTypeCon11 != 0 || copyTypeCon12 != 0 || Row == RowCount - 2 || copyTypeCon0 > 12 || copyTypeCon29 != 0 || copyTypeCon30 != 0 || copyTypeCon31 != 0 || copyTypeCon32 != 0 || copyTypeCon33 != 0 || copyTypeCon34 != 0))
                                    {
                                        Row++;
                                        for (chnum = 0; chnum < 6; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row--;
                                        myData[] copyArray1 = (myData[])myList[Row + 1];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTTTT && (copyTypeCon14 != 0 || copyTypeCon15 != 0 || copyTypeCon16 != 0 || Row == RowCount - 3 || copyTypeCon1 > 12 || copyTypeCon35 != 0 || copyTypeCon36 != 0 || copyTypeCon37 != 0 || copyTypeCon38 != 0 || copyTypeCon39 != 0 || copyTypeCon40 != 0))
                                    {
                                        Row += 2;
                                        for (chnum = 0; chnum < 5; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row -= 2;
                                        myData[] copyArray1 = (myData[])myList[Row + 2];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTTTT && (copyTypeCon17 != 0 || copyTypeCon18 != 0 || copyTypeCon19 != 0 || Row == RowCount - 4 || copyTypeCon2 > 12 || copyTypeCon41 != 0 || copyTypeCon42 != 0 || copyTypeCon43 != 0 || copyTypeCon44 != 0 || copyTypeCon45 != 0 || copyTypeCon46 != 0))
                                    {
                                        Row += 3;
                                        for (chnum = 0; chnum < 4; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row -= 3;
                                        myData[] copyArray1 = (myData[])myList[Row + 3];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTTTT && (copyTypeCon20 != 0 || copyTypeCon21 != 0 || copyTypeCon22 != 0 || Row == RowCount - 5 || copyTypeCon3 > 12 || copyTypeCon47 != 0 || copyTypeCon48 != 0 || copyTypeCon49 != 0 || copyTypeCon50 != 0 || copyTypeCon51 != 0 || copyTypeCon52 != 0))
                                    {
                                        Row += 4;
                                        for (chnum = 0; chnum < 3; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row -= 4;
                                        myData[] copyArray1 = (myData[])myList[Row + 4];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTTTT && (copyTypeCon23 != 0 || copyTypeCon24 != 0 || copyTypeCon25 != 0 || Row == RowCount - 6 || copyTypeCon4 > 12 || copyTypeCon53 != 0 || copyTypeCon54 != 0 || copyTypeCon55 != 0 || copyTypeCon56 != 0 || copyTypeCon57 != 0 || copyTypeCon58 != 0))
                                    {
                                        // Example: a hit first found at Row + 5 inserts 7 - 5 = 2
                                        // rows at Row + 5.
                                        Row += 5;
                                        for (chnum = 0; chnum < 2; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row -= 5;
                                        myData[] copyArray1 = (myData[])myList[Row + 5];
                                        copyArray1[Col].color = 0;
                                    }
                                    else if (SelectTTTT && (copyTypeCon26 != 0 || copyTypeCon27 != 0 || copyTypeCon28 != 0 || Row == RowCount - 7 || copyTypeCon5 > 12 || copyTypeCon59 != 0 || copyTypeCon60 != 0 || copyTypeCon61 != 0 || copyTypeCon62 != 0 || copyTypeCon63 != 0 || copyTypeCon64 != 0))
                                    {
                                        // If no row from Row to Row + 6 hits, no rows are
                                        // inserted, and the block is written over rows Row onward
                                        // as they are.
                                        Row += 6;
                                        for (chnum = 0; chnum < 1; chnum++)
                                        {
                                            insert_Click1(sender, e);
                                        }
                                        Row -= 6;
                                        myData[] copyArray1 = (myData[])myList[Row + 6];
                                        copyArray1[Col].color = 0;
                                    }
                                }
                            }
                            // A last row is never left as the paste target, so one more row is
                            // appended first.
                            if (Row == myList.Count - 1)
                            {
                                insert_Click1(sender, e);
                            }
                            // Read after every insert, so this is whichever row sits at Row now.
                            myData[] DArray = (myData[])myList[Row];
                            // The block sits at column 4 here. Empty cells from Col through column
                            // 3 get type 1, filling the row to the left of the block. A type of
                            // exactly 12 matches neither this branch nor the next.
                            if (copyDataOne[0].type < 12)
                            {
                                // Example: Col 1 with columns 1–3 empty sets all three to type 1.
                                // With Col 4 or more the loop does not run.
                                for (chnum = Col; chnum < 4; chnum++)
                                {
                                    if (DArray[chnum].type == 0)
                                    {
                                        DArray[chnum].type = 1;
                                    }
                                }
                            }
                            // A block at column 0 copies two rows, addr and type only. Node flags
                            // are not copied, so copyList must hold at least two rows here.
                            if (copyDataOne[0].type > 12)
                            {
                                // funRange2 gets the block's type and the target row before the
                                // cells are written.
                                funRange2(copyDataOne[0].type, Row);
                                for (num = Row; num <= Row + 1; num++)
                                {
                                    // copyList[0] and copyList[1] map onto rows Row and Row + 1.
                                    copyData[] myArray = (copyData[])copyList[num - Row];
                                    myData[] myArray1 = (myData[])myList[num];
                                    for (chnum = 0; chnum < 8; chnum++)
                                    {
                                        myArray1[chnum].addr = myArray[chnum].addr;
                                        myArray1[chnum].type = myArray[chnum].type;
                                    }
                                }
                            }
                            // copyfun receives the block span minus one: 1, 2, 3, 4 or 6.
                            if (copyDataOne[4].type > 12)
                            {
                                // The column-4 block path gives funRange2 the column-4 type and
                                // Row, then lets copyfun write the rows.
                                funRange2(copyDataOne[4].type, Row);
                                if (Select)
                                {
                                    copyfun(1);
                                }
                                if (SelectT)
                                {
                                    copyfun(2);
                                }
                                if (SelectTT)
                                {
                                    copyfun(3);
                                }
                                if (SelectTTT)
                                {
                                    copyfun(4);
                                }
                                if (SelectTTTT)
                                {
                                    copyfun(6);
                                }
                            }
                            // Called with a null sender and null args. The block path redraws
                            // through this call, while the basic-cell path below invalidates only
                            // a small region.
                            refresh_ItemClick(null, null);
                        }
                        else
                        {
                            // A basic instruction may not land in any cell covered by a block,
                            // including the block's first row.
                            if (funList.Count > 0)
                            {
                                for (chnum = 0; chnum < funList.Count; chnum++)
                                {
                                    DetectRegion node = (DetectRegion)funList[chnum];
                                    // Example: a block over rows 5–6 and columns 4–7. Row 5 with
                                    // Col 4 is refused, and Row 5 with Col 3 is allowed.
                                    if (Row <= node.End.RowRegion && Row >= node.Start.RowRegion)
                                    {
                                        if (Col <= node.End.ColRegion && Col >= node.Start.ColRegion)
                                        {
                                            if (ci.ToString() != "zh-CN")
                                            {
                                                // Resource "85" holds this refusal for cultures
                                                // other than zh-CN.
                                                MessageBox.Show(manager.GetString("85"));
                                            }
                                            else
                                            {
                                                // The built-in text means "Cannot paste a basic
                                                // instruction here!".
                                                MessageBox.Show("不能在此粘贴基本指令！");
                                            }
                                            return;
                                        }
                                    }
                                }
                            }
                            // This append runs after the block check, so a refused paste adds no
                            // row.
                            if (Row == myList.Count - 1)
                            {
                                insert_Click1(sender, e);
                            }
                            // Refers to the same array as copyDataZero and copyDataOne.
                            copyData[] myArray1 = copyDataOne;
                            // Types 4 and 5 are output coils. They go only in column 7, and column
                            // 7 takes nothing else.
                            if ((myArray1[0].type == 4 || myArray1[0].type == 5) && Col != 7)
                            {
                                if (ci.ToString() != "zh-CN")
                                {
                                    // Resource "86" holds the coil-position refusal.
                                    MessageBox.Show(manager.GetString("86"));
                                }
                                else
                                {
                                    // The built-in text means "Cannot paste an output coil at this
                                    // position!".
                                    MessageBox.Show("不能在此位置粘贴输出线圈！");
                                }
                                return;
                            }
                            else if (myArray1[0].type != 4 && myArray1[0].type != 5 && Col == 7)
                            {
                                if (ci.ToString() != "zh-CN")
                                {
                                    // Resource "87" holds the refusal for a non-output device in
                                    // column 7.
                                    MessageBox.Show(manager.GetString("87"));
                                }
                                else
                                {
                                    // The built-in text means "Cannot paste a non-output device at
                                    // this position!".
                                    MessageBox.Show("不能在此位置粘贴非输出器件！");
                                }
                                return;
                            }
                            myData[] myArray = (myData[])myList[Row];
                            // Only the first cell of the first copied row is pasted. Its node flag
                            // is not copied.
                            myArray[Col].addr = myArray1[0].addr;
                            myArray[Col].type = myArray1[0].type;
                            // Cells are 60 px wide and 40 px tall, from an origin at (100, 30). At
                            // Col 2, Row 3 with no scroll, the region is (220, 150, 120, 80),
                            // covering two cells each way. AutoScrollPosition is negative when
                            // scrolled, which shifts the region into view.
                            this.Invalidate(new Rectangle(Col * 60 + 100 + this.AutoScrollPosition.X, Row * 40 + 30 + this.AutoScrollPosition.Y, 120, 80));
                        }
                        // Both single-row paths end by resetting the scroll area to width 800 and
                        // height InitialSize.
                        this.AutoScrollMinSize = new Size(800, InitialSize);
                        // Keeps textBox1 level with Row's line on screen, after the same scroll
                        // offset is applied.
                        this.textBox1.Location = new Point(0, Row * 40 + 30 + this.AutoScrollPosition.Y);
                    }
                    else
                    {
                        // A multi-row paste inside a 13/14 block is moved to that block's first
                        // row and column 0.
                        for (chnum = 0; chnum < funList.Count; chnum++)
                        {
                            DetectRegion node = (DetectRegion)funList[chnum];
                            if (Row >= node.Start.RowRegion && Row <= node.End.RowRegion && (node.type == 13 || node.type == 14))
                            {
                                // Example: a type 13 block over rows 8–9 with Row 9 and Col 5
                                // becomes Row 8 with Col 0. Blocks of other types do not move the
                                // cursor.
                                Row = node.Start.RowRegion;
                                Col = 0;
                            }
                        }
                        // Any block that still covers Row below its first row rejects the paste,
                        // so a block is never split across pasted rows.
                        for (chnum = 0; chnum < funList.Count; chnum++)
                        {
                            DetectRegion node = (DetectRegion)funList[chnum];
                            // This loop runs after the move above, so a cursor moved to a 13 or 14
                            // block's first row passes that block's own test.
                            if (Row > node.Start.RowRegion && Row <= node.End.RowRegion && (node.type != 13 || node.type != 14))
                            {
                                if (ci.ToString() != "zh-CN")
                                {
                                    // Resource "88" holds the multi-row refusal.
                                    MessageBox.Show(manager.GetString("88"));
                                }
                                else
                                {
                                    // The built-in text means "Multi-row paste is not possible at
                                    // this position".
                                    MessageBox.Show("不能在此位置进行多行粘贴");
                                }
                                return;
                            }
                        }
                        // copyList[range] is the last copied row. copyList must hold range + 1
                        // rows for the copy loop below.
                        copyData[] myArray = (copyData[])copyList[range];
                        // The target row as it stands before any insert. Only its types are
                        // tested, together with whether Row is RowCount - 1.
                        myData[] myArray2 = (myData[])myList[Row];
                        // How many rows to insert depends on the last copied row and on the target
                        // row. With range = 2: 4 rows are inserted when that copied row has any
                        // node and the target row is occupied or is the last grid row. 3 rows are
                        // inserted when only one of those holds. 2 rows are inserted when neither
                        // holds.
                        if (((myArray[0].node != 0) || (myArray[1].node != 0) || (myArray[2].node != 0) || (myArray[3].node != 0) || (myArray[4].node != 0) || (myArray[5].node != 0) || (myArray[6].node != 0) || (myArray[7].node != 0)) && ((myArray2[0].type != 0) || (myArray2[1].type != 0) || (myArray2[2].type != 0) || (myArray2[3].type != 0) || (myArray2[4].type != 0) || (myArray2[5].type != 0) || (myArray2[6].type != 0) || (myArray2[7].type != 0) || (Row == RowCount - 1)))
                        {
                            for (chnum = 0; chnum <= range + 1; chnum++)
                            {
                                insert_Click1(sender, e);
                            }
                        }
                        else if ((myArray[0].node != 0) || (myArray[1].node != 0) || (myArray[2].node != 0) || (myArray[3].node != 0) || (myArray[4].node != 0) || (myArray[5].node != 0) || (myArray[6].node != 0) || (myArray[7].node != 0))
                        {
                            for (chnum = 0; chnum <= range; chnum++)
                            {
                                insert_Click1(sender, e);
                            }
                        }
                        else if ((myArray2[0].type != 0) || (myArray2[1].type != 0) || (myArray2[2].type != 0) || (myArray2[3].type != 0) || (myArray2[4].type != 0) || (myArray2[5].type != 0) || (myArray2[6].type != 0) || (myArray2[7].type != 0) || (Row == RowCount - 1))
                        {
                            for (chnum = 0; chnum <= range; chnum++)
                            {
                                insert_Click1(sender, e);
                            }
                        }
                        else
                        {
                            // With no node on the last copied row and an empty target row, only
                            // range rows are inserted. With range 0, none are.
                            for (chnum = 0; chnum < range; chnum++)
                            {
                                insert_Click1(sender, e);
                            }
                        }
                        // Copies addr, node and type for all 8 columns of each row. The color
                        // flags are not overwritten.
                        for (num = Row; num <= Row + range; num++)
                        {
                            // copyList[num - Row] maps copied row 0 to Row and copied row range to
                            // Row + range.
                            myData[] myArray1 = (myData[])myList[num];
                            copyData[] myArray3 = (copyData[])copyList[num - Row];
                            for (chnum = 0; chnum < 8; chnum++)
                            {
                                myArray1[chnum].addr = myArray3[chnum].addr;
                                myArray1[chnum].node = myArray3[chnum].node;
                                myArray1[chnum].type = myArray3[chnum].type;
                            }
                        }
                        // Every block in the pasted rows is registered again at its new row
                        // through funRange2.
                        for (num = Row; num <= Row + range; num++)
                        {
                            // Rereads the rows just written. Example: a type 18 in column 4 of the
                            // second pasted row calls funRange2(18, Row + 1).
                            myData[] myArray1 = (myData[])myList[num];
                            for (chnum = 0; chnum < 8; chnum++)
                            {
                                if (myArray1[chnum].type > 12)
                                {
                                    funRange2(myArray1[chnum].type, num);
                                }
                            }
                        }
                        // If the row above carries node flags, one row is inserted and Row moves
                        // down by one. The column-0 color flag moves with it.
                        if (Row > 0)
                        {
                            // Row - 1 is read only when Row > 0, so a paste at row 0 never gets
                            // this extra row.
                            myData[] myArray2a = (myData[])myList[Row - 1];
                            if ((myArray2a[0].node != 0) || (myArray2a[1].node != 0) || (myArray2a[2].node != 0) || (myArray2a[3].node != 0) || (myArray2a[4].node != 0) || (myArray2a[5].node != 0) || (myArray2a[6].node != 0) || (myArray2a[7].node != 0))
                            {
                                insert_Click1(sender, e);
                                myData[] myArray1 = (myData[])myList[Row];
                                myArray1[0].color = 0;
                                Row++;
                                myArray1 = (myData[])myList[Row];
                                myArray1[0].color = 1;
                            }
                        }
                        // Read after the possible Row++ above, so this tests the row Row now
                        // points to.
                        myData[] myArray3a = (myData[])myList[Row];
                        // If a block starts at column 0 of the target row, both of its rows are
                        // marked color 1 in all 8 columns.
                        if (myArray3a[0].type > 12)
                        {
                            for (num = Row; num < Row + 2; num++)
                            {
                                myArray3a = (myData[])myList[num];
                                for (chnum = 0; chnum < 8; chnum++)
                                {
                                    myArray3a[chnum].color = 1;
                                }
                            }
                        }
                        this.AutoScrollMinSize = new Size(800, InitialSize);
                        this.textBox1.Location = new Point(0, Row * 40 + 30 + this.AutoScrollPosition.Y);
                        // The multi-row path ends by redrawing through refresh_ItemClick, after
                        // the scroll area and textBox1 are placed.
                        refresh_ItemClick(null, null);
                    }
                }
            }
            else
            {
                // Other cultures use resource strings "89" (text) and "90" (caption). zh-CN shows
                // the built-in Chinese text, meaning "The copied data contains an out-of-range
                // address or instruction!" with the caption "Warning".
                if (ci.ToString() != "zh-CN")
                {
                    // MessageBoxIcon.Hand shows the stop-sign icon, and the OK button is the only
                    // choice. Nothing in the grid has changed at this point.
                    MessageBox.Show(manager.GetString("89"), manager.GetString("90"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {           
                    MessageBox.Show("拷贝的数据中存在超范围地址或指令!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
		}


    }
}
