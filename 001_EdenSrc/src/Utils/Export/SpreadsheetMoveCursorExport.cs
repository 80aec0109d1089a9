/*
 * Moves the shared cursor without touching the sheet. Parameter "2;-1" adds 2 to CurrentColumn and
 * -1 to CurrentRow, and both values are required in that order.
 */
using System;
using System.Linq;

namespace Eden.Src.Utils.Export {
    public class SpreadsheetMoveCursorExport : SpreadsheetElementExport {

        public SpreadsheetMoveCursorExport(SpreadsheetGenerator generator, SpreadsheetElement element) : 
            base(generator, element){
        }

        public override void Export() {
            var values = element.Parameter.Split(';').Select(c => int.Parse(c)).ToList();
            CurrentColumn += values[0];
            CurrentRow += values[1];
        }

    }
}
