/*
 * Gives the SystemUser entity class typed navigation properties for one-to-many relationships in
 * which a user is the record being referenced. The related records are monthly fiscal calendars,
 * document links, several tag link record types and finance records. Each property follows one
 * pattern: the getter reads the records held on this entity under its relationship schema name
 * through GetRelatedEntities and returns them as the target class, and the setter stores a new set
 * through SetRelatedEntities between OnPropertyChanging and OnPropertyChanged. The null role
 * argument means each relationship is keyed by its schema name alone. Reading and assigning these
 * properties only changes this object in memory and never contacts the server.
 */
using System.Collections.Generic;
using Microsoft.Xrm.Sdk;

namespace Xrm
{
	/// <summary>
	/// 'SystemUser'.<br />
	/// Person with access to the Microsoft Dynamics CRM system and who owns objects in the Microsoft Dynamics CRM database.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9688.1533"), Microsoft.Xrm.Sdk.Client.EntityLogicalNameAttribute("systemuser")]
	public partial class SystemUser : Microsoft.Xrm.Sdk.Entity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 1:N, 'lk_monthlyfiscalcalendar_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_monthlyfiscalcalendar_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.MonthlyFiscalCalendar> lk_monthlyfiscalcalendar_createdonbehalfby
		{
			// As the one side of a 1:N relationship, the user is the record that the related
			// MonthlyFiscalCalendar rows point at through the lookup named in the schema name, so
			// this returns those rows rather than a single record.
			get
			{
				// The getter only reads what is already held in this entity's RelatedEntities
				// collection and issues no query. If nothing has been placed under this
				// relationship, for example because it was never loaded, the result can be null
				// rather than an empty sequence, so callers should check before enumerating.
				return this.GetRelatedEntities<Xrm.MonthlyFiscalCalendar>("lk_monthlyfiscalcalendar_createdonbehalfby", null);
			}
			// Assigning replaces the whole set held for this relationship rather than appending to
			// it. To add one record, read the current set, combine it with the new record and
			// assign the result.
			set
			{
				// Raising the changing notification before the store lets a listener still read
				// the previous collection. If this call moved after SetRelatedEntities, that
				// listener would only ever see the new value.
				this.OnPropertyChanging("lk_monthlyfiscalcalendar_createdonbehalfby");
				// The second argument is the entity role, and null means no role is given. A role
				// only separates the two ends of a relationship from an entity to itself, and this
				// one links a user to a different entity type. Passing null as value removes the
				// entry for this relationship instead of storing an empty list.
				this.SetRelatedEntities<Xrm.MonthlyFiscalCalendar>("lk_monthlyfiscalcalendar_createdonbehalfby", null, value);
				// The name passed here must match the property name exactly, because listeners
				// that implement binding look the property up by that string. Renaming the
				// property without renaming this string would leave change notifications pointing
				// at a property that no longer exists.
				this.OnPropertyChanged("lk_monthlyfiscalcalendar_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_monthlyfiscalcalendar_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_monthlyfiscalcalendar_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.MonthlyFiscalCalendar> lk_monthlyfiscalcalendar_modifiedby
		{
			// Each property keeps its own key built from its schema name. Assigning to this
			// property therefore leaves the created-on-behalf-by set above untouched, even though
			// both hold the same record type.
			get
			{
				// The schema name in this call, the one in the attribute and the property name are
				// the same string. The attribute is what ties the property to the relationship for
				// SDK code that reflects over it, so all three must change together.
				return this.GetRelatedEntities<Xrm.MonthlyFiscalCalendar>("lk_monthlyfiscalcalendar_modifiedby", null);
			}
			set
			{
				// This is the same changing, store, changed sequence as the other setters. Keeping
				// the three calls in this order is what lets change tracking see a consistent
				// before and after.
				this.OnPropertyChanging("lk_monthlyfiscalcalendar_modifiedby");
				this.SetRelatedEntities<Xrm.MonthlyFiscalCalendar>("lk_monthlyfiscalcalendar_modifiedby", null, value);
				this.OnPropertyChanged("lk_monthlyfiscalcalendar_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_monthlyfiscalcalendar_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_monthlyfiscalcalendar_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.MonthlyFiscalCalendar> lk_monthlyfiscalcalendar_modifiedonbehalfby
		{
			// This property reads from a different key than the plain modifiedby relationship, so
			// loading one of them does not fill the other.
			get
			{
				return this.GetRelatedEntities<Xrm.MonthlyFiscalCalendar>("lk_monthlyfiscalcalendar_modifiedonbehalfby", null);
			}
			// Setting this in memory does not save anything. The new set only reaches the server
			// if a later request carries this entity's related entities.
			set
			{
				this.OnPropertyChanging("lk_monthlyfiscalcalendar_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.MonthlyFiscalCalendar>("lk_monthlyfiscalcalendar_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_monthlyfiscalcalendar_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_monthlyfiscalcalendar_salespersonid'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_monthlyfiscalcalendar_salespersonid")]
		public System.Collections.Generic.IEnumerable<Xrm.MonthlyFiscalCalendar> lk_monthlyfiscalcalendar_salespersonid
		{
			// The salespersonid relationship is keyed the same way as the audit-style
			// relationships above. Only the schema name differs, and so does the lookup on the
			// calendar record that it reflects.
			get
			{
				return this.GetRelatedEntities<Xrm.MonthlyFiscalCalendar>("lk_monthlyfiscalcalendar_salespersonid", null);
			}
			set
			{
				// Worked example: assigning a list of two MonthlyFiscalCalendar records raises
				// OnPropertyChanging, then stores both under the key made from this schema name
				// and a null role, then raises OnPropertyChanged. Reading the property afterwards
				// yields those two records typed as MonthlyFiscalCalendar.
				this.OnPropertyChanging("lk_monthlyfiscalcalendar_salespersonid");
				this.SetRelatedEntities<Xrm.MonthlyFiscalCalendar>("lk_monthlyfiscalcalendar_salespersonid", null, value);
				this.OnPropertyChanged("lk_monthlyfiscalcalendar_salespersonid");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_documentlink_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_documentlink_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_documentlink> lk_galbevel_documentlink_createdby
		{
			// This starts the document link relationships. There are four, one for each lookup
			// named in the schema names, and each is held separately on the entity.
			get
			{
				// The type argument decides which class each returned record is exposed as. It
				// must stay galbevel_documentlink for all four document link properties.
				return this.GetRelatedEntities<Xrm.galbevel_documentlink>("lk_galbevel_documentlink_createdby", null);
			}
			set
			{
				// Listeners are told about the change by property name even though the value
				// itself is a collection. Changing items inside a list that was already assigned
				// raises no notification, because only this setter raises one.
				this.OnPropertyChanging("lk_galbevel_documentlink_createdby");
				this.SetRelatedEntities<Xrm.galbevel_documentlink>("lk_galbevel_documentlink_createdby", null, value);
				this.OnPropertyChanged("lk_galbevel_documentlink_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_documentlink_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_documentlink_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_documentlink> lk_galbevel_documentlink_createdonbehalfby
		{
			// If the entity was retrieved without this relationship, the result here is empty or
			// null even when matching document links exist on the server.
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_documentlink>("lk_galbevel_documentlink_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_documentlink_createdonbehalfby");
				// The same value assigned to two different document link properties is stored
				// under two separate keys. Clearing one with null does not clear the other.
				this.SetRelatedEntities<Xrm.galbevel_documentlink>("lk_galbevel_documentlink_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_documentlink_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_documentlink_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_documentlink_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_documentlink> lk_galbevel_documentlink_modifiedby
		{
			get
			{
				// The getter is typed to galbevel_documentlink. Records stored under this name must
				// be that type, or the generic conversion will fail when enumerated.
				return this.GetRelatedEntities<Xrm.galbevel_documentlink>("lk_galbevel_documentlink_modifiedby", null);
			}
			set
			{
				// Because the notifications carry only the property name, a listener that needs
				// the new set has to read it back through the getter after OnPropertyChanged.
				this.OnPropertyChanging("lk_galbevel_documentlink_modifiedby");
				this.SetRelatedEntities<Xrm.galbevel_documentlink>("lk_galbevel_documentlink_modifiedby", null, value);
				this.OnPropertyChanged("lk_galbevel_documentlink_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_documentlink_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_documentlink_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_documentlink> lk_galbevel_documentlink_modifiedonbehalfby
		{
			// This getter and the three document link getters before it differ only in the schema
			// name string. A typo in that string would read an empty or missing slot without any
			// compile-time error.
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_documentlink>("lk_galbevel_documentlink_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_documentlink_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_documentlink>("lk_galbevel_documentlink_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_documentlink_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagonaccount_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagonaccount_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagonaccount> lk_galbevel_itag_itagonaccount_createdby
		{
			// This begins four relationships to the galbevel_itag_itagonaccount records, following
			// the same created and modified pattern as the document links.
			get
			{
				// Records are converted to galbevel_itag_itagonaccount as the sequence is
				// produced. The getter does not check the type of the records in advance.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagonaccount>("lk_galbevel_itag_itagonaccount_createdby", null);
			}
			set
			{
				// Setting this raises both notifications even when the assigned set equals the one
				// already held, because the setter makes no comparison.
				this.OnPropertyChanging("lk_galbevel_itag_itagonaccount_createdby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagonaccount>("lk_galbevel_itag_itagonaccount_createdby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagonaccount_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagonaccount_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagonaccount_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagonaccount> lk_galbevel_itag_itagonaccount_createdonbehalfby
		{
			get
			{
				// The key uses a null role, so a set stored elsewhere under this same schema name
				// but with a role would not be returned by this getter.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagonaccount>("lk_galbevel_itag_itagonaccount_createdonbehalfby", null);
			}
			set
			{
				// The setter itself does not check value. Whether null removes the entry or a list
				// replaces it is decided entirely inside SetRelatedEntities.
				this.OnPropertyChanging("lk_galbevel_itag_itagonaccount_createdonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagonaccount>("lk_galbevel_itag_itagonaccount_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagonaccount_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagonaccount_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagonaccount_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagonaccount> lk_galbevel_itag_itagonaccount_modifiedby
		{
			get
			{
				// The result reflects only this object's in-memory state. Another copy of the same
				// user retrieved separately has its own related-entities collection.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagonaccount>("lk_galbevel_itag_itagonaccount_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagonaccount_modifiedby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagonaccount>("lk_galbevel_itag_itagonaccount_modifiedby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagonaccount_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagonaccount_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagonaccount_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagonaccount> lk_galbevel_itag_itagonaccount_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagonaccount>("lk_galbevel_itag_itagonaccount_modifiedonbehalfby", null);
			}
			set
			{
				// Again the changed notification follows the store, so a handler reacting to it
				// reads the set that was just assigned.
				this.OnPropertyChanging("lk_galbevel_itag_itagonaccount_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagonaccount>("lk_galbevel_itag_itagonaccount_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagonaccount_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagonactivity_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagonactivity_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagonactivity> lk_galbevel_itag_itagonactivity_createdby
		{
			// The itagonactivity group mirrors the itagonaccount group above. Only the record type
			// and the schema names differ, and the four keys stay distinct from those of every
			// other group.
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagonactivity>("lk_galbevel_itag_itagonactivity_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagonactivity_createdby");
				// Passing a set that mixes record types is not something this typed setter allows,
				// since value must be a sequence of galbevel_itag_itagonactivity.
				this.SetRelatedEntities<Xrm.galbevel_itag_itagonactivity>("lk_galbevel_itag_itagonactivity_createdby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagonactivity_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagonactivity_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagonactivity_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagonactivity> lk_galbevel_itag_itagonactivity_createdonbehalfby
		{
			get
			{
				// A null result and an empty result both mean that no records are held here. Code
				// that counts related records should treat the two the same way.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagonactivity>("lk_galbevel_itag_itagonactivity_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagonactivity_createdonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagonactivity>("lk_galbevel_itag_itagonactivity_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagonactivity_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagonactivity_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagonactivity_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagonactivity> lk_galbevel_itag_itagonactivity_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagonactivity>("lk_galbevel_itag_itagonactivity_modifiedby", null);
			}
			set
			{
				// The string in OnPropertyChanging and the one in OnPropertyChanged are identical.
				// If they ever diverge, listeners would receive a changing and a changed event for
				// different properties.
				this.OnPropertyChanging("lk_galbevel_itag_itagonactivity_modifiedby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagonactivity>("lk_galbevel_itag_itagonactivity_modifiedby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagonactivity_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagonactivity_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagonactivity_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagonactivity> lk_galbevel_itag_itagonactivity_modifiedonbehalfby
		{
			get
			{
				// This relationship is read under its own key just like the others. Filling the
				// modifiedby set does not fill this on-behalf-of set.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagonactivity>("lk_galbevel_itag_itagonactivity_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagonactivity_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagonactivity>("lk_galbevel_itag_itagonactivity_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagonactivity_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagoncontact_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagoncontact_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagoncontact> lk_galbevel_itag_itagoncontact_createdby
		{
			// The itagoncontact group is the third of the tag link groups that point at records.
			// Each of its four properties reads and writes only its own relationship.
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagoncontact>("lk_galbevel_itag_itagoncontact_createdby", null);
			}
			set
			{
				// Every setter in this group follows the same three steps. If any one of them is
				// changed, the others should match, so notifications stay consistent across
				// properties.
				this.OnPropertyChanging("lk_galbevel_itag_itagoncontact_createdby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagoncontact>("lk_galbevel_itag_itagoncontact_createdby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagoncontact_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagoncontact_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagoncontact_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagoncontact> lk_galbevel_itag_itagoncontact_createdonbehalfby
		{
			get
			{
				// Enumerating the result more than once converts the records again each time.
				// Callers who need a stable list should copy it once.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagoncontact>("lk_galbevel_itag_itagoncontact_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagoncontact_createdonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagoncontact>("lk_galbevel_itag_itagoncontact_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagoncontact_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagoncontact_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagoncontact_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagoncontact> lk_galbevel_itag_itagoncontact_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagoncontact>("lk_galbevel_itag_itagoncontact_modifiedby", null);
			}
			set
			{
				// Assigning null here both raises the notifications and removes the stored set.
				// Afterwards the getter behaves as though the relationship had never been loaded.
				this.OnPropertyChanging("lk_galbevel_itag_itagoncontact_modifiedby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagoncontact>("lk_galbevel_itag_itagoncontact_modifiedby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagoncontact_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagoncontact_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagoncontact_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagoncontact> lk_galbevel_itag_itagoncontact_modifiedonbehalfby
		{
			get
			{
				// As with the other on-behalf-of relationships, this one is kept separate from the
				// plain modifiedby set of the same record type.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagoncontact>("lk_galbevel_itag_itagoncontact_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagoncontact_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagoncontact>("lk_galbevel_itag_itagoncontact_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagoncontact_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourceaccount_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourceaccount_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourceaccount> lk_galbevel_itag_itagsourceaccount_createdby
		{
			// The itagsource groups repeat the pattern once more for source records of accounts,
			// activities and contacts. Each group has its own record class and four schema names.
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourceaccount>("lk_galbevel_itag_itagsourceaccount_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagsourceaccount_createdby");
				// Value is stored as given under this schema name's key. A later assignment to the
				// same property overwrites it, and other properties are left alone.
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourceaccount>("lk_galbevel_itag_itagsourceaccount_createdby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourceaccount_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourceaccount_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourceaccount_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourceaccount> lk_galbevel_itag_itagsourceaccount_createdonbehalfby
		{
			get
			{
				// When this user has been loaded together with this relationship, the records come
				// back here. Otherwise the getter yields nothing, even when matching rows exist on
				// the server.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourceaccount>("lk_galbevel_itag_itagsourceaccount_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagsourceaccount_createdonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourceaccount>("lk_galbevel_itag_itagsourceaccount_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourceaccount_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourceaccount_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourceaccount_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourceaccount> lk_galbevel_itag_itagsourceaccount_modifiedby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourceaccount>("lk_galbevel_itag_itagsourceaccount_modifiedby", null);
			}
			set
			{
				// The order of the notification calls matters less than their pairing: each store
				// is bracketed by exactly one changing and one changed call with the same name.
				this.OnPropertyChanging("lk_galbevel_itag_itagsourceaccount_modifiedby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourceaccount>("lk_galbevel_itag_itagsourceaccount_modifiedby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourceaccount_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourceaccount_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourceaccount_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourceaccount> lk_galbevel_itag_itagsourceaccount_modifiedonbehalfby
		{
			get
			{
				// This is the last of the itagsourceaccount relationships. Its key, like the other
				// three, combines the schema name with a null role.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourceaccount>("lk_galbevel_itag_itagsourceaccount_modifiedonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagsourceaccount_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourceaccount>("lk_galbevel_itag_itagsourceaccount_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourceaccount_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourceactivity_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourceactivity_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourceactivity> lk_galbevel_itag_itagsourceactivity_createdby
		{
			get
			{
				// Records held under this name are converted to galbevel_itag_itagsourceactivity,
				// so a record of another type stored under this key would fail at enumeration
				// time.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourceactivity>("lk_galbevel_itag_itagsourceactivity_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagsourceactivity_createdby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourceactivity>("lk_galbevel_itag_itagsourceactivity_createdby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourceactivity_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourceactivity_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourceactivity_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourceactivity> lk_galbevel_itag_itagsourceactivity_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourceactivity>("lk_galbevel_itag_itagsourceactivity_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagsourceactivity_createdonbehalfby");
				// Assigning an empty sequence stores an empty set, unlike null, which removes the
				// entry. The getter then yields no records rather than possibly returning null.
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourceactivity>("lk_galbevel_itag_itagsourceactivity_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourceactivity_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourceactivity_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourceactivity_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourceactivity> lk_galbevel_itag_itagsourceactivity_modifiedby
		{
			get
			{
				// Returned records come from this entity only. Reading them never refreshes them
				// from the server, so values can be stale after other changes.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourceactivity>("lk_galbevel_itag_itagsourceactivity_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagsourceactivity_modifiedby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourceactivity>("lk_galbevel_itag_itagsourceactivity_modifiedby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourceactivity_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourceactivity_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourceactivity_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourceactivity> lk_galbevel_itag_itagsourceactivity_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourceactivity>("lk_galbevel_itag_itagsourceactivity_modifiedonbehalfby", null);
			}
			set
			{
				// As in the rest of the class, the notification name is the relationship schema
				// name, which is also the property name.
				this.OnPropertyChanging("lk_galbevel_itag_itagsourceactivity_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourceactivity>("lk_galbevel_itag_itagsourceactivity_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourceactivity_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourcecontact_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourcecontact_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourcecontact> lk_galbevel_itag_itagsourcecontact_createdby
		{
			get
			{
				// The itagsourcecontact group follows. Its four properties share a record type but
				// keep four independent keys on the entity.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourcecontact>("lk_galbevel_itag_itagsourcecontact_createdby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagsourcecontact_createdby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourcecontact>("lk_galbevel_itag_itagsourcecontact_createdby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourcecontact_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourcecontact_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourcecontact_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourcecontact> lk_galbevel_itag_itagsourcecontact_createdonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourcecontact>("lk_galbevel_itag_itagsourcecontact_createdonbehalfby", null);
			}
			set
			{
				// Replacing the set here does not touch the itagoncontact relationships above,
				// even though both groups refer to contact tag link records.
				this.OnPropertyChanging("lk_galbevel_itag_itagsourcecontact_createdonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourcecontact>("lk_galbevel_itag_itagsourcecontact_createdonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourcecontact_createdonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourcecontact_modifiedby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourcecontact_modifiedby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourcecontact> lk_galbevel_itag_itagsourcecontact_modifiedby
		{
			get
			{
				// A caller that needs both the created and modified sets must read both
				// properties, because each getter returns only its own relationship.
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourcecontact>("lk_galbevel_itag_itagsourcecontact_modifiedby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_itag_itagsourcecontact_modifiedby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourcecontact>("lk_galbevel_itag_itagsourcecontact_modifiedby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourcecontact_modifiedby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_itag_itagsourcecontact_modifiedonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_itag_itagsourcecontact_modifiedonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_itag_itagsourcecontact> lk_galbevel_itag_itagsourcecontact_modifiedonbehalfby
		{
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_itag_itagsourcecontact>("lk_galbevel_itag_itagsourcecontact_modifiedonbehalfby", null);
			}
			set
			{
				// This setter ends the tag link groups. It raises its notifications under its own
				// name exactly as the others do.
				this.OnPropertyChanging("lk_galbevel_itag_itagsourcecontact_modifiedonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_itag_itagsourcecontact>("lk_galbevel_itag_itagsourcecontact_modifiedonbehalfby", null, value);
				this.OnPropertyChanged("lk_galbevel_itag_itagsourcecontact_modifiedonbehalfby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_elrimex_account_finance_createdby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_elrimex_account_finance_createdby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_elrimex_account_finance> lk_galbevel_elrimex_account_finance_createdby
		{
			// The final two properties link a user to galbevel_elrimex_account_finance records,
			// one for each of the two created relationships named here.
			get
			{
				return this.GetRelatedEntities<Xrm.galbevel_elrimex_account_finance>("lk_galbevel_elrimex_account_finance_createdby", null);
			}
			set
			{
				// The same changing, store, changed sequence keeps listeners' view of this
				// property in step with the stored set.
				this.OnPropertyChanging("lk_galbevel_elrimex_account_finance_createdby");
				this.SetRelatedEntities<Xrm.galbevel_elrimex_account_finance>("lk_galbevel_elrimex_account_finance_createdby", null, value);
				this.OnPropertyChanged("lk_galbevel_elrimex_account_finance_createdby");
			}
		}
		
		/// <summary>
		/// 1:N, 'lk_galbevel_elrimex_account_finance_createdonbehalfby'
		/// </summary>
		[Microsoft.Xrm.Sdk.RelationshipSchemaNameAttribute("lk_galbevel_elrimex_account_finance_createdonbehalfby")]
		public System.Collections.Generic.IEnumerable<Xrm.galbevel_elrimex_account_finance> lk_galbevel_elrimex_account_finance_createdonbehalfby
		{
			get
			{
				// Like every getter in this class, this reads only the in-memory RelatedEntities
				// entry for its schema name and a null role, and returns nothing when that entry
				// is absent.
				return this.GetRelatedEntities<Xrm.galbevel_elrimex_account_finance>("lk_galbevel_elrimex_account_finance_createdonbehalfby", null);
			}
			set
			{
				this.OnPropertyChanging("lk_galbevel_elrimex_account_finance_createdonbehalfby");
				this.SetRelatedEntities<Xrm.galbevel_elrimex_account_finance>("lk_galbevel_elrimex_account_finance_createdonbehalfby", null, value);
				// The changed notification here closes the last setter, so after it returns the
				// getter reflects the assigned set or, after a null assignment, no set at all.
				this.OnPropertyChanged("lk_galbevel_elrimex_account_finance_createdonbehalfby");
			}
		}
	}
}
