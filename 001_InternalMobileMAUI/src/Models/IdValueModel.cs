namespace InternalMobileMAUI.Models
{
    /// <summary>
    /// Generic id and value pair, with both sides held as strings.
    /// </summary>
    public class IdValueModel
    {
        public IdValueModel()
        {
        }

        public IdValueModel(string id, string value)
        {
            Id = id;
            Value = value;
        }

        public string Id { get; set; } = null!;
        public string Value { get; set; } = null!;

        /// <summary>
        /// ID is Id as a number (0 when it is none); Name is Value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int ID { get => Id.ToInt(); set => Id = value.ToString(); }
        [Newtonsoft.Json.JsonIgnore]
        public string Name { get => Value; set => Value = value; }

        /// <summary>
        /// The items under this one (a category's sub-categories), once loaded.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public List<IdValueModel> SubCategories { get; set; }

        /// <summary>
        /// A copy of the pair, as a list shows it.
        /// </summary>
        public IdValueModel ToIdValueObject() => new(Id, Value);

        /// <summary>
        /// The value, as lists show the item.
        /// </summary>
        public override string ToString() => Value;
    }
}
