/*
 * Defines the four entity classes the context materializes, with their keys, scalar columns and
 * the two one-to-many links between them. A testtype owns many tests through test_ibfk_1, and a
 * test owns many configurations through configuration_ibfk_1. Both links are foreign-key
 * associations, so TestTypeID and TestID on the child describe the same link as the navigation
 * reference. Every property setter wraps its assignment in change notifications so the context's
 * change tracker records the edit. SetValidValue enforces the nullability declared in each
 * property's attribute.
 */
using System.Data.Objects.DataClasses;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("testsModel", "configuration_ibfk_1", "test", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(TFG.test), "configuration", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(TFG.configuration), true)]
[assembly: EdmRelationshipAttribute("testsModel", "test_ibfk_1", "testtype", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(TFG.testtype), "test", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(TFG.test), true)]

namespace TFG
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// A named string value attached to a single test. IsReference=true makes DataContract
    /// serialization keep object identity, so a test and its configurations can point at each other
    /// without looping.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="testsModel", Name="configuration")]
    public class configuration : EntityObject
    {
        /// <summary>
        /// Returns a detached configuration with every non-nullable property filled in. It belongs
        /// to no context until AddToconfigurations is called. A null name or value throws in the
        /// setter.
        /// </summary>
        public static configuration Createconfiguration(int configurationID, int testID, string name, string value)
        {
            configuration configuration = new configuration();
            configuration.ConfigurationID = configurationID;
            configuration.TestID = testID;
            configuration.Name = name;
            configuration.Value = value;
            return configuration;
        }

        private int _ConfigurationID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ConfigurationID
        {
            get
            {
                return _ConfigurationID;
            }
            set
            {
                // Key setters skip the notifications when the value is unchanged, so re-assigning
                // the same key does not register a key edit with the change tracker.
                if (_ConfigurationID != value)
                {
                    ReportPropertyChanging("ConfigurationID");
                    _ConfigurationID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfigurationID");
                }
            }
        }
        private int _TestID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int TestID
        {
            get
            {
                return _TestID;
            }
            set
            {
                // Non-key setters report a change on every assignment, even one that leaves the
                // value the same. Because configuration_ibfk_1 is a foreign-key association, this
                // value and the test reference describe the same link.
                ReportPropertyChanging("TestID");
                _TestID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TestID");
            }
        }
        private string _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Passing false rejects null, matching IsNullable=false, so a null Name throws
                // instead of being stored.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Value;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                ReportPropertyChanging("Value");
                _Value = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Value");
            }
        }
    
        /// <summary>
        /// Reads and writes the parent test through the relationship manager. On a tracked entity
        /// with lazy loading on, the read can load the parent from the database. It is left out of
        /// XML and SOAP serialization but kept for DataContract.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("testsModel", "configuration_ibfk_1", "test")]
        public test test
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<test>("testsModel.configuration_ibfk_1", "test").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<test>("testsModel.configuration_ibfk_1", "test").Value = value;
            }
        }
        /// <summary>
        /// Exposes the reference object itself, for explicit loading or for reaching the link
        /// without loading the parent. Browsable(false) hides it from designers. The setter ignores
        /// null and otherwise initializes the relationship from the given reference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<test> testReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<test>("testsModel.configuration_ibfk_1", "test");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<test>("testsModel.configuration_ibfk_1", "test", value);
                }
            }
        }
    }
    
    /// <summary>
    /// One test record: its type, pass flag, date, optional comments and optional MathML and image
    /// text for the original and the result, plus the configurations that belong to it.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="testsModel", Name="test")]
    public class test : EntityObject
    {
        /// <summary>
        /// Fills only the non-nullable properties; MathMLOriginal, ImageOriginal, MathMLResult,
        /// ImageResult and Comments stay null until set.
        /// </summary>
        public static test Createtest(int testID, int testTypeID, bool isCorrect, global::System.DateTime date)
        {
            test test = new test();
            test.TestID = testID;
            test.TestTypeID = testTypeID;
            test.IsCorrect = isCorrect;
            test.Date = date;
            return test;
        }

        private int _TestID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int TestID
        {
            get
            {
                return _TestID;
            }
            set
            {
                // Same unchanged-key check as configuration.ConfigurationID.
                if (_TestID != value)
                {
                    ReportPropertyChanging("TestID");
                    _TestID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TestID");
                }
            }
        }
        private int _TestTypeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int TestTypeID
        {
            get
            {
                return _TestTypeID;
            }
            set
            {
                // Foreign key of test_ibfk_1; it and the testtype reference describe the same
                // link.
                ReportPropertyChanging("TestTypeID");
                _TestTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TestTypeID");
            }
        }
        private string _MathMLOriginal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MathMLOriginal
        {
            get
            {
                return _MathMLOriginal;
            }
            set
            {
                ReportPropertyChanging("MathMLOriginal");
                // Passing true lets null through, matching IsNullable=true on this and the other
                // optional text columns.
                _MathMLOriginal = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MathMLOriginal");
            }
        }
        private string _ImageOriginal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ImageOriginal
        {
            get
            {
                return _ImageOriginal;
            }
            set
            {
                ReportPropertyChanging("ImageOriginal");
                _ImageOriginal = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ImageOriginal");
            }
        }
        private string _MathMLResult;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MathMLResult
        {
            get
            {
                return _MathMLResult;
            }
            set
            {
                ReportPropertyChanging("MathMLResult");
                _MathMLResult = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MathMLResult");
            }
        }
        private string _ImageResult;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ImageResult
        {
            get
            {
                return _ImageResult;
            }
            set
            {
                ReportPropertyChanging("ImageResult");
                _ImageResult = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ImageResult");
            }
        }
        private bool _IsCorrect;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsCorrect
        {
            get
            {
                return _IsCorrect;
            }
            set
            {
                ReportPropertyChanging("IsCorrect");
                _IsCorrect = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsCorrect");
            }
        }
        private string _Comments;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                ReportPropertyChanging("Comments");
                _Comments = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comments");
            }
        }
        private global::System.DateTime _Date;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                ReportPropertyChanging("Date");
                // DateTime is a value type, so SetValidValue only passes it through; no null check
                // applies.
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
            }
        }
    
        /// <summary>
        /// The child configurations of this test, returned as the collection the relationship
        /// manager tracks. It is created empty when none exists yet. On a tracked test with lazy
        /// loading on, enumerating it can load the rows from the database. The setter ignores null.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("testsModel", "configuration_ibfk_1", "configuration")]
        public EntityCollection<configuration> configurations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<configuration>("testsModel.configuration_ibfk_1", "configuration");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<configuration>("testsModel.configuration_ibfk_1", "configuration", value);
                }
            }
        }

        /// <summary>
        /// The owning testtype, resolved through test_ibfk_1 in the same way configuration.test
        /// resolves its parent.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("testsModel", "test_ibfk_1", "testtype")]
        public testtype testtype
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<testtype>("testsModel.test_ibfk_1", "testtype").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<testtype>("testsModel.test_ibfk_1", "testtype").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the testtype link; the setter ignores null, as testReference does.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<testtype> testtypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<testtype>("testsModel.test_ibfk_1", "testtype");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<testtype>("testsModel.test_ibfk_1", "testtype", value);
                }
            }
        }
    }
    
    /// <summary>
    /// A category of test: a TestTypeID key and a required Type label. Its tests collection is the
    /// many side of test_ibfk_1.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="testsModel", Name="testtype")]
    public class testtype : EntityObject
    {
        /// <summary>
        /// Returns a detached testtype; a null type throws because Type is non-nullable.
        /// </summary>
        public static testtype Createtesttype(int testTypeID, string type)
        {
            testtype testtype = new testtype();
            testtype.TestTypeID = testTypeID;
            testtype.Type = type;
            return testtype;
        }

        private int _TestTypeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int TestTypeID
        {
            get
            {
                return _TestTypeID;
            }
            set
            {
                if (_TestTypeID != value)
                {
                    ReportPropertyChanging("TestTypeID");
                    _TestTypeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TestTypeID");
                }
            }
        }
        private string _Type;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                // Passing false rejects null, so an unset Type cannot be stored.
                _Type = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Type");
            }
        }
    
        /// <summary>
        /// The tests of this type, served by the relationship manager like test.configurations;
        /// null assignments are ignored.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("testsModel", "test_ibfk_1", "test")]
        public EntityCollection<test> tests
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<test>("testsModel.test_ibfk_1", "test");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<test>("testsModel.test_ibfk_1", "test", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Holds the test columns with a Type string in place of TestTypeID and has no navigation
    /// properties. Its entity key is TestID, Type, IsCorrect and Date together, so two rows count
    /// as one entity only when all four match.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="testsModel", Name="testview")]
    public class testview : EntityObject
    {
        /// <summary>
        /// Sets exactly the four key properties; the optional strings stay null.
        /// </summary>
        public static testview Createtestview(int testID, string type, bool isCorrect, global::System.DateTime date)
        {
            testview testview = new testview();
            testview.TestID = testID;
            testview.Type = type;
            testview.IsCorrect = isCorrect;
            testview.Date = date;
            return testview;
        }

        private int _TestID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int TestID
        {
            get
            {
                return _TestID;
            }
            set
            {
                if (_TestID != value)
                {
                    ReportPropertyChanging("TestID");
                    _TestID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TestID");
                }
            }
        }
        private string _Type;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Type, IsCorrect and Date are part of this key, so their setters carry the same
                // unchanged-value check as TestID, unlike the matching non-key setters on test.
                if (_Type != value)
                {
                    ReportPropertyChanging("Type");
                    _Type = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Type");
                }
            }
        }
        private string _MathMLOriginal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MathMLOriginal
        {
            get
            {
                return _MathMLOriginal;
            }
            set
            {
                ReportPropertyChanging("MathMLOriginal");
                _MathMLOriginal = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MathMLOriginal");
            }
        }
        private string _ImageOriginal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ImageOriginal
        {
            get
            {
                return _ImageOriginal;
            }
            set
            {
                ReportPropertyChanging("ImageOriginal");
                _ImageOriginal = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ImageOriginal");
            }
        }
        private string _MathMLResult;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MathMLResult
        {
            get
            {
                return _MathMLResult;
            }
            set
            {
                ReportPropertyChanging("MathMLResult");
                _MathMLResult = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MathMLResult");
            }
        }
        private string _ImageResult;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ImageResult
        {
            get
            {
                return _ImageResult;
            }
            set
            {
                ReportPropertyChanging("ImageResult");
                _ImageResult = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ImageResult");
            }
        }
        private bool _IsCorrect;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsCorrect
        {
            get
            {
                return _IsCorrect;
            }
            set
            {
                // Key member: an assignment that leaves the value unchanged skips the
                // notifications.
                if (_IsCorrect != value)
                {
                    ReportPropertyChanging("IsCorrect");
                    _IsCorrect = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsCorrect");
                }
            }
        }
        private string _Comments;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                ReportPropertyChanging("Comments");
                _Comments = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comments");
            }
        }
        private global::System.DateTime _Date;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                // Key member, so it has the same unchanged-value check; two rows that differ only
                // in Date are separate entities.
                if (_Date != value)
                {
                    ReportPropertyChanging("Date");
                    _Date = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Date");
                }
            }
        }
    }
}
