// Stand-in for the typed tables of the Progress AppServer proxy (its .NET Open Client can't be
// had here): the six tables that ProgressUtils uses, with the columns that it reads or writes.
using System;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SolbeVel.StrongTypesNS {

    #region Basis

    /// <summary>
    /// Typed table whose columns are the properties of its row type; a new row holds "" and zeros.
    /// </summary>
    public abstract class TypedDataTable<TRow> : DataTable where TRow : TypedDataRow {
        protected TypedDataTable(string tableName) : base(tableName) {
            foreach (PropertyInfo column in typeof(TRow).GetProperties()) {
                if (column.DeclaringType.IsSubclassOf(typeof(TypedDataRow)))
                    Columns.Add(column.Name, column.PropertyType).DefaultValue = column.PropertyType == typeof(string) ? "" : Activator.CreateInstance(column.PropertyType);
            }
        }

        protected override Type GetRowType() {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return (TRow)Activator.CreateInstance(typeof(TRow), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { builder }, null);
        }
    }

    /// <summary>
    /// Typed row: each property reads and writes the column of its own name.
    /// </summary>
    public abstract class TypedDataRow : DataRow {
        protected TypedDataRow(DataRowBuilder builder) : base(builder) {
        }

        protected T Get<T>([CallerMemberName] string column = null) {
            object value = this[column];
            return value == DBNull.Value ? default(T) : (T)value;
        }

        protected void Set(object value, [CallerMemberName] string column = null) {
            this[column] = value ?? DBNull.Value;
        }
    }

    #endregion

    #region Verfügbarkeit

    public class inputTableDataTable : TypedDataTable<inputTableRow> {
        public inputTableDataTable() : base("inputTable") {
        }

        public inputTableRow NewinputTableRow() {
            return (inputTableRow)NewRow();
        }
    }

    public class inputTableRow : TypedDataRow {
        internal inputTableRow(DataRowBuilder builder) : base(builder) {
        }

        public int lineNumber { get { return Get<int>(); } set { Set(value); } }
        public string identificationType { get { return Get<string>(); } set { Set(value); } }
        public string identificationNumber { get { return Get<string>(); } set { Set(value); } }
        public string itemNumber { get { return Get<string>(); } set { Set(value); } }
        public string itemType { get { return Get<string>(); } set { Set(value); } }
        public int requestedAmount { get { return Get<int>(); } set { Set(value); } }
    }

    public class outputTableDataTable : TypedDataTable<outputTableRow> {
        public outputTableDataTable() : base("outputTable") {
        }
    }

    public class outputTableRow : TypedDataRow {
        internal outputTableRow(DataRowBuilder builder) : base(builder) {
        }

        public int lineNumber { get { return Get<int>(); } set { Set(value); } }
        public int resultAmount { get { return Get<int>(); } set { Set(value); } }
        public string shortTitle { get { return Get<string>(); } set { Set(value); } }
        public int messageNumber { get { return Get<int>(); } set { Set(value); } }
        public int messageNbrBLC { get { return Get<int>(); } set { Set(value); } }
        public string messageDscription { get { return Get<string>(); } set { Set(value); } }
        public int errorNumber { get { return Get<int>(); } set { Set(value); } }
        public string errorMessage { get { return Get<string>(); } set { Set(value); } }
        public string availabilityMessage { get { return Get<string>(); } set { Set(value); } }
    }

    #endregion

    #region Auftrag

    /// <summary>
    /// The columns that an order position and a booked position share.
    /// </summary>
    public abstract class positionRow : TypedDataRow {
        protected positionRow(DataRowBuilder builder) : base(builder) {
        }

        public int lineNumber { get { return Get<int>(); } set { Set(value); } }
        public string itemNumber { get { return Get<string>(); } set { Set(value); } }
        public string itemType { get { return Get<string>(); } set { Set(value); } }
        public int requestedAmount { get { return Get<int>(); } set { Set(value); } }
        public string refernceNumberPosition { get { return Get<string>(); } set { Set(value); } }
        public string identificationPlaceOfDelivery { get { return Get<string>(); } set { Set(value); } }
        public string orderType { get { return Get<string>(); } set { Set(value); } }
        public string partyAttribute { get { return Get<string>(); } set { Set(value); } }
        public string salesmanCode { get { return Get<string>(); } set { Set(value); } }
        public string positionText01 { get { return Get<string>(); } set { Set(value); } }
        public string positionText02 { get { return Get<string>(); } set { Set(value); } }
        public string positionText03 { get { return Get<string>(); } set { Set(value); } }
        public string licenseKeyList { get { return Get<string>(); } set { Set(value); } }
        public string subscriptionID { get { return Get<string>(); } set { Set(value); } }
        public string positionText04 { get { return Get<string>(); } set { Set(value); } }
        public string positionText05 { get { return Get<string>(); } set { Set(value); } }
        public string positionText06 { get { return Get<string>(); } set { Set(value); } }
    }

    public class orderPositionDataTable : TypedDataTable<orderPositionRow> {
        public orderPositionDataTable() : base("orderPosition") {
        }

        public orderPositionRow NeworderPositionRow() {
            return (orderPositionRow)NewRow();
        }
    }

    public class orderPositionRow : positionRow {
        internal orderPositionRow(DataRowBuilder builder) : base(builder) {
        }

        public int cexNumber { get { return Get<int>(); } set { Set(value); } }
        public string orderNumber { get { return Get<string>(); } set { Set(value); } }
        public int positionType { get { return Get<int>(); } set { Set(value); } }
        public string titleDescription { get { return Get<string>(); } set { Set(value); } }
        public decimal singlePrice { get { return Get<decimal>(); } set { Set(value); } }
        public decimal discountPercent { get { return Get<decimal>(); } set { Set(value); } }
        public decimal sumPrice { get { return Get<decimal>(); } set { Set(value); } }
        public decimal DiscountValue { get { return Get<decimal>(); } set { Set(value); } }
        public decimal ImportTaxRate { get { return Get<decimal>(); } set { Set(value); } }
        public decimal ImportTaxVal { get { return Get<decimal>(); } set { Set(value); } }
    }

    public class outPositionDataTable : TypedDataTable<outPositionRow> {
        public outPositionDataTable() : base("outPosition") {
        }
    }

    public class outPositionRow : positionRow {
        internal outPositionRow(DataRowBuilder builder) : base(builder) {
        }

        public int position { get { return Get<int>(); } set { Set(value); } }
        public int subPosition { get { return Get<int>(); } set { Set(value); } }
        public int orderAmount { get { return Get<int>(); } set { Set(value); } }
        public string shortTitle { get { return Get<string>(); } set { Set(value); } }
        public int messageNumber { get { return Get<int>(); } set { Set(value); } }
        public int messageNbrBLC { get { return Get<int>(); } set { Set(value); } }
        public string messageDscription { get { return Get<string>(); } set { Set(value); } }
        public int errorNumber { get { return Get<int>(); } set { Set(value); } }
        public string errorMessage { get { return Get<string>(); } set { Set(value); } }
    }

    #endregion

    #region Listen

    public class articleTypeDataTable : TypedDataTable<articleTypeRow> {
        public articleTypeDataTable() : base("articleType") {
        }
    }

    public class articleTypeRow : TypedDataRow {
        internal articleTypeRow(DataRowBuilder builder) : base(builder) {
        }

        public string itemType { get { return Get<string>(); } set { Set(value); } }
        public string Description { get { return Get<string>(); } set { Set(value); } }
    }

    public class customerTypeDataTable : TypedDataTable<customerTypeRow> {
        public customerTypeDataTable() : base("customerType") {
        }
    }

    public class customerTypeRow : TypedDataRow {
        internal customerTypeRow(DataRowBuilder builder) : base(builder) {
        }

        public string identificationType { get { return Get<string>(); } set { Set(value); } }
        public string Description { get { return Get<string>(); } set { Set(value); } }
    }

    #endregion
}
