/*
 * Checks that each database-first context named below builds its EF6 model from resources embedded
 * in its assembly and that the model matches the CLR code. The test makes the context over an
 * EntityConnection without running the context's own constructor. It then walks the conceptual
 * container: entity sets against the context's DbSet properties, and function imports against
 * generated SQL text. ToString and ToTraceString only render that text.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Runtime.Serialization;
using Xunit;

namespace Gateway.Tests
{
    // The database-first contexts load their models from the designer metadata embedded in the
    // program (res://*/<Context>.csdl|ssdl|msl); none of this needs SQL Server.
    public class EfModelTests
    {
        /// <summary>
        /// Each row is a full type name. The type is looked up in the assembly of the Zendesk
        /// context, so every context listed must live in that same assembly.
        /// </summary>
        [Theory]
        [InlineData("ACHProfitStar.Entity.ACHProfitStarEntities")]
        [InlineData("ACHTransactions.DAL.ACHTrnGatewayEntities")]
        [InlineData("AdditionalAPI.Entities.EntitiesAdditional")]
        [InlineData("BatchCloseOut.Entities.BatchManagmentEntity")]
        [InlineData("CalvoVia.DataAccessLayer.VelroTro_Retail_Latest_PRODEntitiesTortaNor")]
        [InlineData("CAPKeyDownload.Entities.CAPKeyParadigmDataContext")]
        [InlineData("CashService.Entities.CashServiceContext")]
        [InlineData("COFandRecurringShedule.Entity.COFandRecurringEntity")]
        [InlineData("DatawireIDRegistration.Entitys.DataWireRegistrationDB")]
        [InlineData("DigitalGiftCard.DAL.DigitalGiftCardEntities")]
        [InlineData("DraviVex.Entities.IxdaRaEntities")]
        [InlineData("ECommerce.Entities.ECommerceEntities")]
        [InlineData("ElvibexCertification.DAL.ElvibexCertificationEntities")]
        [InlineData("ElvibexRestaurant.DAL.ElvibexRestaurantEntities")]
        [InlineData("ElvibexTalriVik.DAL.ElvibexTicketEntities")]
        [InlineData("EMVRestaurant.Entities.EMVRestParadigmDataContext")]
        [InlineData("EMVRestaurant.Entities_Retail.EMVRetailEntities")]
        [InlineData("EMVRetail.Entities.EMVRetailParadigmDataContext")]
        [InlineData("EMVTalrivik.Entities.EMVTicketParadigmDataContext")]
        [InlineData("GiactServices.Entity.ParadigmRetail_PRODEntities")]
        [InlineData("GiftCardTransaction.Entities.GiftCardDataContextEntities")]
        [InlineData("MobileApp.DAL.MobileApp_Entities")]
        [InlineData("NorbeLor.Entities.NorbeLorDBEntities")]
        [InlineData("QuickBooksOnline.Entity.QuickBooksEntities")]
        [InlineData("TwilioMessageServices.Entities.TwilioEntities")]
        [InlineData("WCFGlobalBinAPI.Entity.GlobalBinEntities")]
        [InlineData("WCFRetailApi.APIEntitiy.RetailAPIParadigmDataContext")]
        [InlineData("ZendeskApp.Entities.VelroTro_Retail_Latest_PRODEntities")]
        public void ContextModelBuildsFromItsDesignerMetadata(string contextTypeName)
        {
            // throwOnError is true, so a misspelled or moved type fails the row with a
            // TypeLoadException instead of passing a null on.
            var contextType = typeof(ZendeskApp.Entities.VelroTro_Retail_Latest_PRODEntities).Assembly.GetType(contextTypeName, true);
            // The context of that type over an EntityClient connection to its embedded model (the
            // host's App.config names the same resources; the tests' has no SQL Server to reach).
            string name = contextType.Name;
            var connection = new EntityConnection("metadata=res://*/" + name + ".csdl|res://*/" + name + ".ssdl|res://*/" + name + ".msl;provider=System.Data.SqlClient;provider connection string=\"Data Source=127.0.0.1;Initial Catalog=" + name + "\"");
            // GetUninitializedObject gives an instance on which no constructor has run, so the
            // generated constructor and the connection string it would read from config are
            // skipped.
            var context = (DbContext)FormatterServices.GetUninitializedObject(contextType);
            // Runs DbContext(DbConnection, bool) on that instance. Passing true gives the context
            // ownership of the connection, so disposing the context below also disposes it.
            typeof(DbContext).GetConstructor(new[] { typeof(System.Data.Common.DbConnection), typeof(bool) }).Invoke(context, new object[] { connection, true });
            using (context)
            {
                // Reaching the ObjectContext makes the context initialise over the connection's
                // metadata, so a bad or missing model fails here.
                var objectContext = ((IObjectContextAdapter)context).ObjectContext;
                var workspace = objectContext.MetadataWorkspace;
                // Loads the assembly's entity and complex classes into object space; without this,
                // GetObjectSpaceType and GetClrType below find no CLR types.
                workspace.LoadFromAssembly(contextType.Assembly);
                // The conceptual container must carry the same name as the class, or
                // GetEntityContainer throws.
                var container = workspace.GetEntityContainer(contextType.Name, DataSpace.CSpace);
                var clrTypes = (ObjectItemCollection)workspace.GetItemCollection(DataSpace.OSpace);

                // Every entity set maps to the context's own entity class; a query on one gives SQL.
                var sets = container.BaseEntitySets.OfType<EntitySet>()
                    .Select(s => clrTypes.GetClrType((StructuralType)workspace.GetObjectSpaceType(s.ElementType))).ToList();
                // Each set's CLR type must be the first generic argument of some property on the
                // context, which is the T of a DbSet<T>. Properties that are not generic give null
                // and match nothing.
                Assert.All(sets, t => Assert.Contains(t, contextType.GetProperties().Select(p => p.PropertyType.GetGenericArguments().FirstOrDefault())));
                // A model with no entity sets skips the SQL check. Otherwise only the first set is
                // queried, through the non-generic Set(Type).
                if (sets.Count > 0)
                    Assert.StartsWith("SELECT", context.Set(sets[0]).ToString().TrimStart());

                // Every function import resolves to its stored procedure and its result type.
                foreach (var import in container.FunctionImports)
                {
                    // Only results that are collections of complex types are checked, and each
                    // needs an object-space counterpart. Entity and scalar results pass without a
                    // check.
                    foreach (var result in import.ReturnParameters)
                        if ((result.TypeUsage.EdmType as CollectionType)?.TypeUsage.EdmType is ComplexType complex)
                            Assert.NotNull(workspace.GetObjectSpaceType(complex));
                    // Composable imports are reached through the context's generated method of the
                    // same name. It is called with every argument null, and the SQL of the query
                    // it returns must name the function.
                    if (import.IsComposableAttribute)
                    {
                        var wrapper = contextType.GetMethod(import.Name);
                        var query = (ObjectQuery)wrapper.Invoke(context, new object[wrapper.GetParameters().Length]);
                        Assert.Contains(import.Name, query.ToTraceString());
                        continue;
                    }
                    // Non-composable imports run as stored procedures named "Container.Import"
                    // over the context's own EntityConnection.
                    using (var command = new EntityCommand(container.Name + "." + import.Name, (EntityConnection)objectContext.Connection) { CommandType = CommandType.StoredProcedure })
                    {
                        // Every parameter is bound as a DBNull string; only the rendered command
                        // text is asserted, not the parameter types.
                        foreach (var parameter in import.Parameters)
                            command.Parameters.Add(new EntityParameter(parameter.Name, DbType.String) { Value = DBNull.Value });
                        Assert.Contains(import.Name, command.ToTraceString());
                    }
                }
            }
        }
    }
}
