/*
 * Reads and writes the hotel's sales and payment reference data through an NHibernate session: VAT
 * rates and their groups, invoices, products and their units and groups, payment types, customers,
 * customer groups and companies. Each query or save method passes a lambda to InTransaction from
 * BaseService, and each one except CancelInvoice wraps its work in a try/catch. Any exception goes
 * to HandleExceptionHelper.HandleException and is then rethrown. Read methods copy their results
 * into a local list or variable captured by the lambda, so the data is still held after
 * InTransaction returns. Several list queries cap their row count with Take, and none of them sets
 * an order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core.Exceptions;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Properties;
using NHibernate;
using NHibernate.Linq;

namespace GardaLia.Hotel.Dal.Services
{
    /// <summary>
    /// Every public operation uses the session given to the constructor through BaseService's
    /// InTransaction helper. The class keeps no state of its own between calls.
    /// </summary>
    public class PaymentService : BaseService
    {
        /// <summary>
        /// The session is only handed to BaseService. All later database work in this class reaches
        /// it through InTransaction.
        /// </summary>
        public PaymentService(ISession session) : base(session) { }

        public IEnumerable<VatRateGroup> GetVatRateGroups()
        {
            try
            {
                // The list is created outside the lambda, and the lambda fills it through the
                // closure. This lets the method return the rows after InTransaction has finished.
                var vatRates = new List<VatRateGroup>();
                InTransaction(session =>
                {
                    var collection = session.QueryOver<VatRateGroup>().List();
                    vatRates.AddRange(collection);
                });

                return vatRates;
            }
            catch (Exception ex)
            {
                // The exception goes to the shared helper first. The bare throw then rethrows the
                // same exception with its original stack trace, so callers still see the failure.
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<VatRate> GetVatRates()
        {
            try
            {
                var vatRates = new List<VatRate>();
                InTransaction(session =>
                {
                    var collection = session.QueryOver<VatRate>().List();
                    vatRates.AddRange(collection);
                });

                return vatRates;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The VAT rate is joined to its VatGroup through aliases and filtered on the group's Id.
        /// At most 20 rates are returned. An id that matches no group gives an empty list, not
        /// null.
        /// </summary>
        public IEnumerable<VatRate> GetVatRatesByGroupId(int vatRateGroupId)
        {
            try
            {
                var vatRates = new List<VatRate>();
                InTransaction(session =>
                {
                    VatRate vatRateAlias = null;
                    VatRateGroup vatRateGroupAlias = null;
                    // Skip(0) skips nothing. Take(20) limits the SQL result, so a group with 25
                    // rates yields 20 of them. Which 20 is up to the database, because no order is
                    // given.
                    var collection = session.QueryOver<Dto.VatRate>(() => vatRateAlias)
                        .JoinAlias(() => vatRateAlias.VatGroup, () => vatRateGroupAlias)
                        .Where(() => vatRateGroupAlias.Id == vatRateGroupId)
                        .Skip(0)
                        .Take(20)
                        .List();
                    vatRates.AddRange(collection);
                });

                return vatRates;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public void SaveOrUpdateVatRate(VatRate vatRate)
        {
            try
            {
                // The trace message is picked by IsNew before the save, because once the entity is
                // saved it may no longer count as new. Name is put into the chosen format string.
                var mess = vatRate.IsNew ? DalRes.TraceCreateVatRate : DalRes.TraceUpdateVatRate;
                var traceText = string.Format(mess, vatRate.Name);
                // The log line is written before InTransaction runs, so it is written even when
                // the save that follows fails.
                Logger.Info(GetUserLogInfo(traceText));
                InTransaction(session =>
                {
                    session.SaveOrUpdate(vatRate);
                });
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<InvoiceHeader> GetInvoices()
        {
            try
            {
                var invoices = new List<InvoiceHeader>();
                InTransaction(session =>
                {
                    // Invoices flagged IsDeleted are left out, so an invoice cancelled through
                    // CancelInvoice no longer shows here. The result holds at most 1000 headers.
                    var collection = session.QueryOver<InvoiceHeader>()
                         .Where(c => c.IsDeleted == false)
                         .Skip(0)
                         .Take(1000)
                         .List();
                    invoices.AddRange(collection);
                });

                return invoices;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public void SaveOrUpdateInvoice(InvoiceHeader invoice)
        {
            try
            {
                // Sale dates are only filled in for an invoice that IsNew. An existing invoice is
                // saved with its details as they are.
                if (invoice.IsNew)
                {
                    // One timestamp is taken once and shared, so every detail stamped in this call
                    // gets the same SaleDate.
                    var date = DateTime.Now;

                    // DateTime.MinValue marks a detail whose sale date was never set. Details that
                    // already have a date keep it. For example, of three details with one already
                    // dated, only the other two get the new date. ToList builds the list before
                    // the loop changes anything.
                    var newInvoiceDet = invoice.Details.Where(c => c.SaleDate == DateTime.MinValue)
                        .ToList();

                    foreach (var invoiceDetail in newInvoiceDet)
                    {
                        invoiceDetail.SaleDate = date;
                    }
                }

                // The header is saved after the dates are set, so the stamped SaleDate values are
                // part of what SaveOrUpdate sees.
                InTransaction(session =>
                {
                    session.SaveOrUpdate(invoice);
                });
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Invoices are cancelled, not deleted: their payments keep referring to them.
        /// </summary>
        public void CancelInvoice(InvoiceHeader invoice)
        {
            // The cancel fields are set on the object before anything is written. If
            // SaveOrUpdateInvoice then fails, the in-memory invoice still carries IsDeleted,
            // DeletedBy and DeletedDate even though nothing was stored.
            invoice.IsDeleted = true;
            invoice.DeletedBy = ApplicationHost.Context.CurrentUser;
            invoice.DeletedDate = DateTime.Now;
            // The save goes through SaveOrUpdateInvoice, which supplies the error handling, since
            // this method has none of its own. If the invoice is still IsNew, its undated details
            // are stamped here as well.
            SaveOrUpdateInvoice(invoice);
        }

        public IEnumerable<ProductUnit> GetProductUnits()
        {
            try
            {
                // All product units are loaded with no filter and no row limit.
                var productUnits = new List<ProductUnit>();
                InTransaction(session =>
                {
                    var collection = session.QueryOver<ProductUnit>().List();
                    productUnits.AddRange(collection);
                });

                return productUnits;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public void SaveOrUpdateProductUnit(ProductUnit productUnit)
        {
            try
            {
                // The create or update trace text is picked from IsNew and filled with the unit's
                // Name. It goes through GetUserLogInfo before it is logged.
                var mess = productUnit.IsNew ? DalRes.TraceCreateProductUnit : DalRes.TraceUpdateProductUnit;
                var traceText = string.Format(mess, productUnit.Name);
                Logger.Info(GetUserLogInfo(traceText));
                InTransaction(session =>
                {
                    session.SaveOrUpdate(productUnit);
                });
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<ProductGroup> GetProductGroups()
        {
            try
            {
                var productGroups = new List<ProductGroup>();
                InTransaction(session =>
                {
                    var collection = session.QueryOver<ProductGroup>().List();
                    productGroups.AddRange(collection);
                });

                return productGroups;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public void SaveOrUpdateProductGroup(ProductGroup productGroup)
        {
            try
            {
                // The formatted text is logged as is, without GetUserLogInfo.
                var mess = productGroup.IsNew ? DalRes.TraceCreateProductGroup : DalRes.TraceUpdateProductGroup;
                var traceText = string.Format(mess, productGroup.Name);
                Logger.Info(traceText);
                InTransaction(session =>
                {
                    // ChangeDefaultModel runs with the same session and inside the same
                    // InTransaction call, before the save. Whatever it changes goes through
                    // together with the group.
                    ChangeDefaultModel(productGroup, session);
                    session.SaveOrUpdate(productGroup);
                });
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public Product GetProductById(int productId)
        {
            try
            {
                Product product = null;
                // session.Get returns null when no product has this id, so callers must handle a
                // null result.
                InTransaction(session => { product = session.Get<Product>(productId); });

                return product;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<Product> GetProducts()
        {
            try
            {
                var products = new List<Product>();
                InTransaction(session =>
                {
                    // Vat, Group and Unit are fetched in the same query. Each returned product
                    // already has them loaded, with no extra query per product. At most 1500
                    // products are returned.
                    var collection = session.Query<Product>()
                        .Fetch(product => product.Vat)
                        .Fetch(product => product.Group)
                        .Fetch(product => product.Unit)
                        .Skip(0)
                        .Take(1500)
                        .ToList();

                    products.AddRange(collection);
                });

                return products;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<Product> GetProductsForSale()
        {
            try
            {
                var products = new List<Product>();
                InTransaction(session =>
                {
                    // Same eager loading as GetProducts, but only products with IsRetailSale set
                    // are returned, and the 1500 cap applies after that filter.
                    var collection = session.Query<Product>()
                        .Fetch(product => product.Vat)
                        .Fetch(product => product.Group)
                        .Fetch(product => product.Unit)
                        .Where(product => product.IsRetailSale)
                        .Skip(0)
                        .Take(1500)
                        .ToList();

                    products.AddRange(collection);
                });

                return products;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<Product> GetUnclockedProducts()
        {
            try
            {
                var products = new List<Product>();
                InTransaction(session =>
                {
                    // Only products that are not IsLocked are returned, up to 2000. This QueryOver
                    // does not fetch Vat, Group or Unit eagerly.
                    var collection = session.QueryOver<Product>()
                        .Where(c => !c.IsLocked)
                        .Skip(0)
                        .Take(2000)
                        .List();
                    products.AddRange(collection);
                });

                return products;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public void SaveOrUpdateProduct(Product product)
        {
            try
            {
                // The message is picked by IsNew and filled with the product Name. It is logged
                // directly, before the transaction starts.
                var mess = product.IsNew ? DalRes.TraceCreateProduct : DalRes.TraceUpdateProduct;
                var traceText = string.Format(mess, product.Name);
                Logger.Info(traceText);
                InTransaction(session =>
                {
                    session.SaveOrUpdate(product);
                });
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<PaymentType> GetPaymentTypes()
        {
            try
            {
                var paymentTypes = new List<PaymentType>();
                InTransaction(session =>
                {
                    // At most 50 payment types are read.
                    var collection = session.QueryOver<PaymentType>().Skip(0).Take(50).List();
                    paymentTypes.AddRange(collection);
                });

                return paymentTypes;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public void SaveOrUpdatePaymentType(PaymentType paymentType)
        {
            try
            {
                var mess = paymentType.IsNew ? DalRes.TraceCreatePaymentType : DalRes.TraceUpdatePaymentType;
                var traceText = string.Format(mess, paymentType.Name);
                Logger.Info(traceText);
                InTransaction(session =>
                {
                    // As with product groups, ChangeDefaultModel runs first with the same session,
                    // and then the payment type is saved in that same InTransaction call.
                    ChangeDefaultModel(paymentType, session);
                    session.SaveOrUpdate(paymentType);
                });
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public bool HasCustomerInGroup(int groupId)
        {
            try
            {
                var rowCount = 0;
                InTransaction(session =>
                                  {
                                      // RowCount makes the database count the matching rows
                                      // instead of loading customers. The filter compares the id
                                      // of the customer's Group.
                                      rowCount = session.QueryOver<Customer>()
                                      .Where(c => c.Group.Id == groupId)
                                      .RowCount();
                                  });
                // Any count above zero means the group is in use. For example, 3 customers gives 3
                // != 0, which is true, and 0 customers gives false.
                return rowCount != 0;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public bool HasGuestInGroup(int groupId)
        {
            try
            {
                var customerInGroup = 0;
                InTransaction(session =>
                                  {
                                      // Although the variable is named customerInGroup, it counts
                                      // Guest rows whose Group has the given id.
                                      customerInGroup = session.QueryOver<Guest>()
                                          .Where(c => c.Group.Id == groupId)
                                          .RowCount();
                                  });

                // True when at least one guest belongs to the group, and false when the count is
                // zero.
                return customerInGroup != 0;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<Customer> GetCustomers()
        {
            try
            {
                var customers = new List<Customer>();
                InTransaction(session =>
                {
                    // All customers, locked or not, up to 4000 rows.
                    var collection = session.QueryOver<Customer>()
                        .Skip(0)
                        .Take(4000)
                        .List();
                    customers.AddRange(collection);
                });

                return customers;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<Customer> GetUnlockedCustomers()
        {
            try
            {
                var unlockedCustomers = new List<Customer>();
                InTransaction(session =>
                {
                    // Only customers without IsLocked, up to 5000 rows. This is a higher cap than
                    // GetCustomers uses.
                    var collection = session.QueryOver<Customer>()
                        .Where(c => !c.IsLocked)
                        .Skip(0)
                        .Take(5000)
                        .List();
                    unlockedCustomers.AddRange(collection);
                });

                return unlockedCustomers;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<CustomerGroup> GetCustomerGroups()
        {
            try
            {
                var customerGroups = new List<CustomerGroup>();
                InTransaction(session =>
                {
                    // Every customer group is loaded, with no row limit.
                    var collection = session.QueryOver<CustomerGroup>().List();
                    customerGroups.AddRange(collection);
                });

                return customerGroups;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public CustomerGroup GetCustomerGroupById(int customerGroupId)
        {
            try
            {
                CustomerGroup customerGroup = null;
                InTransaction(
                    session =>
                        {
                            // SingleOrDefault gives null when no group has this id, so the method
                            // returns null in that case.
                            customerGroup =
                                session.QueryOver<CustomerGroup>()
                                       .Where(c => c.Id == customerGroupId)
                                       .SingleOrDefault();
                        });

                return customerGroup;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public void SaveOrUpdateCustomerGroup(CustomerGroup customerGroup)
        {
            try
            {
                InTransaction(session =>
                {
                    // ChangeDefaultModel runs with this session before the group is saved, inside
                    // the same transaction. Unlike the other save methods here, nothing is logged.
                    ChangeDefaultModel(customerGroup, session);
                    session.SaveOrUpdate(customerGroup);
                });
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<Company> GetCompanies()
        {
            try
            {
                var companies = new List<Company>();
                InTransaction(session =>
                {
                    // Locked and unlocked companies alike, capped at 1000 rows.
                    var collection = session.QueryOver<Company>()
                        .Skip(0)
                        .Take(1000)
                        .List();
                    companies.AddRange(collection);
                });

                return companies;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public IEnumerable<Company> GetUnlockedCompanies()
        {
            try
            {
                var companies = new List<Company>();
                InTransaction(session =>
                {
                    // Only companies that are not IsLocked, capped at 4000 rows. This is a higher
                    // limit than GetCompanies uses.
                    var collection = session.QueryOver<Company>()
                        .Where(c => !c.IsLocked)
                        .Skip(0)
                        .Take(4000)
                        .List();
                    companies.AddRange(collection);
                });

                return companies;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public Company GetCompanyById(int companyId)
        {
            try
            {
                Company company = null;
                InTransaction(
                    session =>
                    {
                        // The filter is on Id, so the result is one company, or null when the id
                        // does not exist.
                        company = session.QueryOver<Company>().Where(c => c.Id == companyId).SingleOrDefault();
                    });

                return company;
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }

        public void SaveOrUpdateCompany(Company company)
        {
            try
            {
                InTransaction(
                    session =>
                    {
                        // The company and then its Address are each passed to SaveOrUpdate within
                        // one InTransaction call, so both writes are sent through the same
                        // transaction.
                        session.SaveOrUpdate(company);
                        session.SaveOrUpdate(company.Address);
                    });
            }
            catch (Exception ex)
            {
                HandleExceptionHelper.HandleException(ex);
                throw;
            }
        }
    }
}
