/*
 * Maps column type names to shared validator singletons, with bigint and integer both using
 * LongValidator; Create hands out the same instance on every call.
 */
using System.Collections.Generic;

namespace Eden.Src.Gui.Controls.Grid.Validators
{
    public static class GridValidatorFactory
    {
        static readonly IDictionary<string, IGridValidator> validators = new Dictionary<string, IGridValidator>
                                                                             {
                                                                                 {"varchar",StringValidator.Instance},
                                                                                 {"bigint",LongValidator.Instance},
                                                                                 {"integer",LongValidator.Instance},
                                                                                 {"decimal",DecimalValidator.Instance},
                                                                                 {"date",DateValidator.Instance},
                                                                             };

        /// <summary>
        /// The lookup uses the default case-sensitive comparer, so VARCHAR or any unknown name gets
        /// EmptyValidator and is never rejected. A null type throws ArgumentNullException.
        /// </summary>
        public static IGridValidator Create(string type)
        {
            IGridValidator val;
            if (validators.TryGetValue(type, out val))
                return val;
            return EmptyValidator.Instance;
        }
    }
}
