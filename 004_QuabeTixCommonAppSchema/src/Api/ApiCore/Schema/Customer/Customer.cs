/*
 * Generic request and result contracts for customer create, update, delete and get operations,
 * plus the CustomerBase and CustomerEntity data shapes. The params types extend IdentityWorkParams
 * and carry a list of T, a list of ids, or an instance id with a LINQ predicate over T. The result
 * types are empty except GetCustomerResult, which returns a list of T. CustomerBase adds tax,
 * currency, notes and contact and address ids to BusinessEntity; CustomerEntity overrides two of
 * those with tighter limits and adds payment, invoicing, address, contact, bank-account and
 * classification fields.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{

    #region UpdateCustomerParams

    /// <summary>
    /// T has no constraint, so the same params type serves any customer shape.
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class UpdateCustomerParams<T>: IdentityWorkParams
    {
        #region properties
        /// <summary>
        /// The list has no initializer, so it stays null unless the caller sets it.
        /// </summary>
        [DataMember()]
        public virtual List<T> Customer
        {
            get;
            set;
        }
        #endregion
    }
    #endregion

    #region UpdateCustomerResult
    /// <summary>
    /// It declares no members, and T appears in none of them.
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class UpdateCustomerResult<T>
    {
        #region properties
        #endregion

    }
    #endregion
   

    #region CreateCustomerParams
    [Serializable()]
    [DataContract()]
    public class CreateCustomerParams<T> : IdentityWorkParams
    {
        #region properties
        /// <summary>
        /// Same shape as UpdateCustomerParams&lt;T&gt;.Customer and likewise null until assigned.
        /// </summary>
        [DataMember()]
        public virtual List<T> Customer
        {
            get;
            set;
        }
        #endregion
    }
    #endregion

    #region CreateCustomerResult
    [Serializable()]
    [DataContract()]
    public class CreateCustomerResult<T>
    {
        #region properties
        #endregion

    }
    #endregion 

    #region DeleteCustomerParams
    /// <summary>
    /// Not generic: deleting needs only the list of customer Guids.
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class DeleteCustomerParams: IdentityWorkParams
    {
        #region properties
        [DataMember()]
        public virtual List<Guid> CustomerIds
        {
            get;
            set;
        }
        #endregion
    }
    #endregion

    #region DeleteCustomerResult
    [Serializable()]
    [DataContract()]
    public class DeleteCustomerResult<T>
    {
        #region properties
        #endregion

    } 
    #endregion

    #region GetCustomerParams
    [Serializable()]
    [DataContract()]
    public class GetCustomerParams<T> : IdentityWorkParams
    {
        #region properties
        /// <summary>
        /// InstanceID is not virtual, unlike Expression below, so derived params cannot override
        /// it.
        /// </summary>
        [DataMember()]
        public Guid InstanceID
        {
            get;
            set;
        }

        /// <summary>
        /// Held as an expression tree rather than a delegate so a query provider can translate the
        /// filter instead of running it over objects in memory.
        /// </summary>
        [DataMember()]
        public virtual Expression<Func<T, bool>> Expression
        {
            get;
            set;
        }
        #endregion
    }
    #endregion

    #region GetCustomerResult
    [Serializable()]
    [DataContract()]
    public class GetCustomerResult<T>
    {
        #region properties
        /// <summary>
        /// Not initialized here, so it is null until the handler fills it; check it before
        /// iterating.
        /// </summary>
        [DataMember()]
        public virtual List<T> Customer
        {
            get;
            set;
        }
        #endregion
    }
    #endregion
    /// <summary>
    /// Información del cliente del negocio
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class CustomerBase : BusinessEntity
    {
        #region properties

        /// <summary>
        /// Fecha de creación del registro
        /// </summary>
        [DataMember()]
        public virtual DateTime MemberSince
        {
            // Every CustomerBase property is virtual, which is what lets CustomerEntity override
            // MemberSince and CurrencyCode with its own attributes.
            get;
            set;
        }

        /// <summary>
        /// RFC del tercero, de ser un tercero extranjero se le asigna un RFC genérico
        /// </summary>
        [DataMember()]
        [MaxLength(40)]
        public virtual string TaxPayerNumber
        {
            // MaxLength(40) is a data annotation that validation and Entity Framework column
            // mapping read; a 41-character value fails validation.
            get;
            set;
        }

        /// <summary>
        /// Moneda del cliente
        /// </summary>
        [DataMember()]
        public virtual string CurrencyCode
        {
            // No length limit at this level; CustomerEntity overrides it with MaxLength(3).
            get;
            set;
        }

        [DataMember()]
        public virtual Guid InstanceID
        {
            get;
            set;
        }

        [DataMember()]
        [MaxLength(250)]
        public virtual string Notes
        {
            get;
            set;
        }

        /// <summary>
        /// ContactID and AddressID are non-nullable Guids, so an unset link reads as Guid.Empty
        /// rather than null.
        /// </summary>
        [DataMember()]
        public virtual Guid ContactID
        {
            get;
            set;
        }

        [DataMember()]
        public virtual Guid AddressID
        {
            get;
            set;
        }


        #endregion
    }

    /// <summary>
    /// Información del cliente del negocio
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class CustomerEntity : CustomerBase
    {
        #region properties
        /// <summary>
        /// Fecha de creación del registro
        /// </summary>
        [DataMember()]
        public override DateTime MemberSince
        {
            // Overriding an auto-property gives it its own backing field, and virtual dispatch
            // sends every access on a CustomerEntity, even through a CustomerBase variable, to
            // this one.
            get;
            set;
        }

        /// <summary>
        /// Moneda del cliente
        /// </summary>
        [DataMember()]
        [MaxLength(3)]
        public override string CurrencyCode
        {
            // MaxLength(3) tightens the unlimited base CurrencyCode: "USD" passes, while "US
            // Dollar" at nine characters fails validation.
            get;
            set;
        }

        /// <summary>
        /// Código del método de pago de la cuenta corriente
        /// </summary>
        [DataMember()]
        [MaxLength(3)]
        public string PaymentMethod
        {
            get;
            set;
        }


        /// <summary>
        /// Código de la forma de pago de la cuenta corriente
        /// </summary>
        [DataMember()]
        [MaxLength(3)]
        public string PaymentForm
        {
            get;
            set;
        }

        /// <summary>
        /// A plain bool, so it is false whenever incoming data omits it.
        /// </summary>
        [DataMember()]
        public bool BreakdownIEPS
        {
            get;
            set;
        }

        /// <summary>
        /// Property that indicates the invoice purpose of an entity
        /// </summary>
        [DataMember()]
        [MaxLength(3)]
        public virtual string InvoicePurposeCode
        {
            get;
            set;
        }

        /// <summary>
        /// Dirección del negocio
        /// </summary>
        [DataMember()]
        public virtual BaseAddress Address
        {
            // The full address object sits alongside the inherited AddressID Guid; nothing in
            // these types keeps the two in step.
            get;
            set;
        }

        /// <summary>
        /// Contacto del cliente
        /// </summary>
        [DataMember()]
        [NotMapped()]
        public virtual BaseContact Contact
        {
            // [NotMapped] keeps Contact out of the database model, so it travels in the contract
            // without being stored; the inherited ContactID has no such attribute and stays
            // mapped.
            get;
            set;
        }

        /// <summary>
        /// Código del cliente
        /// </summary>
        [DataMember()]
        [MaxLength(6)]
        public string Number
        {
            // A string of at most six characters here, whereas CustomerEntityList.Number is an
            // int, so moving a value between them needs a conversion.
            get; 
            set;
        }

        [DataMember()]
        public virtual ThirdPartyBankAccount ThirdPartyBankAccount
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so null means no bank account is linked; the ThirdPartyBankAccount property
        /// above holds the object itself.
        /// </summary>
        [DataMember()]
        public virtual Guid? ThirdPartyBankAccountID
        {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable like DocumentTypeID below, so null marks it as not set, distinct from
        /// Guid.Empty.
        /// </summary>
        [DataMember()]
        public Guid? OperationTypeID
        {
            get;
            set;
        }

        [DataMember()]
        public Guid? DocumentTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// [NotMapped] keeps BusinessSegmentID out of persistence; it is carried only in the data
        /// contract.
        /// </summary>
        [DataMember()]
        [NotMapped()]
        public Guid? BusinessSegmentID
        {
            get; set;
        }
        #endregion
    }
}
