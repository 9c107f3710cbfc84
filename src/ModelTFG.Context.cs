/*
 * Provides the object context through which the program queries and saves configuration, test,
 * testtype and testview entities. All three constructors open the same entity container,
 * testsEntities, and turn on lazy loading. Each entity set is created on first use and then reused
 * for the life of the context. New entities enter through the AddTo methods, which mark them for
 * insertion on the next save.
 */
namespace TFG
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    public class testsEntities : ObjectContext
    {
        /// <summary>
        /// A static constructor runs once per AppDomain before the first context is built, so the
        /// handler is registered a single time. It answers every resource lookup that fails to
        /// resolve, not only schema ones.
        /// </summary>
        static testsEntities()
        {
            // Mono's System.Data.Entity lacks its schema resources; EntityFramework.dll has them.
            System.AppDomain.CurrentDomain.ResourceResolve += (sender, args) => typeof(System.Data.Entity.DbContext).Assembly;
        }

        /// <summary>
        /// "name=testsEntities" makes the context read the connection string of that name from the
        /// application configuration file.
        /// </summary>
        public testsEntities()
            : base("name=testsEntities", "testsEntities")
        {
            // With lazy loading on, reading a navigation property of a tracked entity can query
            // the database for the related rows.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        public testsEntities(string connectionString)
            : base(connectionString, "testsEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        public testsEntities(EntityConnection connection)
            : base(connection, "testsEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        /// <summary>
        /// Each set stays null until its property is first read, and the same instance is returned
        /// afterwards.
        /// </summary>
        private ObjectSet<configuration> _configurations;
        private ObjectSet<test> _tests;
        private ObjectSet<testtype> _testtypes;
        private ObjectSet<testview> _testview;

        public ObjectSet<configuration> configurations
        {
            get
            {
                if ((_configurations == null))
                {
                    _configurations = CreateObjectSet<configuration>("configurations");
                }
                return _configurations;
            }
        }
    
        public ObjectSet<test> tests
        {
            get
            {
                if ((_tests == null))
                {
                    _tests = CreateObjectSet<test>("tests");
                }
                return _tests;
            }
        }

        public ObjectSet<testtype> testtypes
        {
            get
            {
                if ((_testtypes == null))
                {
                    _testtypes = CreateObjectSet<testtype>("testtypes");
                }
                return _testtypes;
            }
        }

        public ObjectSet<testview> testview
        {
            get
            {
                if ((_testview == null))
                {
                    _testview = CreateObjectSet<testview>("testview");
                }
                return _testview;
            }
        }
        /// <summary>
        /// The entity enters the named set in the Added state; nothing reaches the database until
        /// SaveChanges is called on this context.
        /// </summary>
        public void AddToconfigurations(configuration configuration)
        {
            base.AddObject("configurations", configuration);
        }
    
        public void AddTotests(test test)
        {
            base.AddObject("tests", test);
        }
    
        public void AddTotesttypes(testtype testtype)
        {
            base.AddObject("testtypes", testtype);
        }

        public void AddTotestview(testview testview)
        {
            base.AddObject("testview", testview);
        }    
    }
}
