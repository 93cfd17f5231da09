/*
 * Wraps a mobile purchase record and a completion callback behind the IPurchase interface. The
 * constructor stores both; the receipt and signature getters read straight from the record, and
 * finish hands control back to the callback. The status checks return fixed values, so every
 * instance reports itself completed and never initiated, whatever the record holds. The remaining
 * overrides let the Haxe runtime read, write and call these members by name hash, and pass any
 * hash they do not list to the base HxObject.
 */
namespace lorvinor.data
{
    public class MobilePurchase : global::haxe.lang.HxObject, global::lorvinor.data.IPurchase
    {
        /// <summary>
        /// Set by the constructor or by a by-name write. get_receipt and get_signature dereference
        /// it with no null check, so a null record makes both throw NullReferenceException.
        /// </summary>
        public global::lorvinor.data.dto.MobilePurchaseDTO _purchaseDTO;
        
        /// <summary>
        /// Callback that finish invokes with no arguments. It is only stored at construction, never
        /// called there.
        /// </summary>
        public global::haxe.lang.Function _finisher;
        
        /// <summary>
        /// Allocates the object without running any field setup, so both fields stay null until
        /// something assigns them. __hx_createEmpty takes this path.
        /// </summary>
        public MobilePurchase(global::haxe.lang.EmptyObject empty)
        {
        }
        
        
        /// <summary>
        /// Chains to the empty constructor and then runs the static initializer, so the field
        /// assignments live in one place that the runtime can also reach.
        /// </summary>
        public MobilePurchase(global::lorvinor.data.dto.MobilePurchaseDTO purchaseDTO, global::haxe.lang.Function transactionFinisher) : this(global::haxe.lang.EmptyObject.EMPTY)
        {
			unchecked 
			{
				#line 12 "/data/MobilePurchase.hx"
				global::lorvinor.data.MobilePurchase.__hx_ctor_pf_data_MobilePurchase(this, purchaseDTO, transactionFinisher);
			}
        }
        
        
        /// <summary>
        /// Copies the two arguments into the instance without validation; a null for either one is
        /// stored as is.
        /// </summary>
        public static   void __hx_ctor_pf_data_MobilePurchase(global::lorvinor.data.MobilePurchase __temp_me238, global::lorvinor.data.dto.MobilePurchaseDTO purchaseDTO, global::haxe.lang.Function transactionFinisher)
        {
			unchecked 
			{
				#line 13 "/data/MobilePurchase.hx"
				__temp_me238._purchaseDTO = purchaseDTO;
			}
			unchecked 
			{
				#line 14 "/data/MobilePurchase.hx"
				__temp_me238._finisher = transactionFinisher;
			}
        }
        
        
        /// <summary>
        /// Gives the runtime an instance with both fields still null; it must fill them by name
        /// before the getters or finish are used.
        /// </summary>
        public static new object __hx_createEmpty()
        {
			unchecked 
			{
				#line 11 "/data/MobilePurchase.hx"
				return new global::lorvinor.data.MobilePurchase(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
        }
        
        
        /// <summary>
        /// Builds an instance from a positional argument array. Element 0 must be the purchase
        /// record and element 1 the callback. Each is cast directly, so an element of the wrong
        /// type throws InvalidCastException.
        /// </summary>
        public static new object __hx_create(global::Array arr)
        {
			unchecked 
			{
				#line 11 "/data/MobilePurchase.hx"
				return new global::lorvinor.data.MobilePurchase(((global::lorvinor.data.dto.MobilePurchaseDTO) (arr[0]) ), ((global::haxe.lang.Function) (arr[1]) ));
			}
        }
        
        
        /// <summary>
        /// Always true, whatever the record contains.
        /// </summary>
        public virtual   bool isCompleted()
        {
			unchecked 
			{
				#line 17 "/data/MobilePurchase.hx"
				return true;
			}
        }
        
        
        /// <summary>
        /// Always false. Together with isCompleted, callers see a purchase that is already finished
        /// rather than one in progress.
        /// </summary>
        public virtual   bool isInitiated()
        {
			unchecked 
			{
				#line 18 "/data/MobilePurchase.hx"
				return false;
			}
        }
        
        
        /// <summary>
        /// Returns the record's receipt text unchanged, null included.
        /// </summary>
        public   string get_receipt()
        {
			unchecked 
			{
				#line 24 "/data/MobilePurchase.hx"
				return this._purchaseDTO.receipt;
			}
        }
        
        
        public   string get_signature()
        {
			unchecked 
			{
				#line 25 "/data/MobilePurchase.hx"
				return this._purchaseDTO.signature;
			}
        }
        
        
        /// <summary>
        /// Runs the stored callback synchronously on the caller's thread; a null callback throws
        /// NullReferenceException.
        /// </summary>
        public   void finish()
        {
			unchecked 
			{
				#line 26 "/data/MobilePurchase.hx"
				this._finisher.__hx_invoke0_o();
			}
        }
        
        
        /// <summary>
        /// Writes by name hash. The two cases assign the callback or the record, casting value to
        /// the field's type, and return the value as it was passed in. Any other hash goes to the
        /// base class.
        /// </summary>
        public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
        {
            switch (hash)
            {
                case 1554287327:
                {
                    #line 12 "/data/MobilePurchase.hx"
                    #line 12 "/data/MobilePurchase.hx"
                    this._finisher = ((global::haxe.lang.Function) (value) );
                    #line 12 "/data/MobilePurchase.hx"
                    return value;
                }
                
                
                case 1590012831:
                {
                    #line 12 "/data/MobilePurchase.hx"
                    #line 12 "/data/MobilePurchase.hx"
                    this._purchaseDTO = ((global::lorvinor.data.dto.MobilePurchaseDTO) (value) );
                    #line 12 "/data/MobilePurchase.hx"
                    return value;
                }
                
                
                default:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return base.__hx_setField(field, hash, value, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Reads by name hash. Method names yield a Closure bound to this instance so the method
        /// can be called later. The cases that call get_signature and get_receipt directly serve
        /// property reads and return the current strings. The two field cases return the stored
        /// references.
        /// </summary>
        public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
        {
            switch (hash)
            {
                case 109002835:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return new global::haxe.lang.Closure(this, "finish", 109002835);
                }
                
                
                case 1456436943:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return new global::haxe.lang.Closure(this, "get_signature", 1456436943);
                }
                
                
                case 810728655:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return new global::haxe.lang.Closure(this, "get_receipt", 810728655);
                }
                
                
                case 476994209:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return new global::haxe.lang.Closure(this, "isInitiated", 476994209);
                }
                
                
                case 767121473:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return new global::haxe.lang.Closure(this, "isCompleted", 767121473);
                }
                
                
                case 359375608:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return this.get_signature();
                }
                
                
                case 710433976:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return this.get_receipt();
                }
                
                
                case 1554287327:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return this._finisher;
                }
                
                
                case 1590012831:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return this._purchaseDTO;
                }
                
                
                default:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Calls a method by name hash with no arguments taken from dynargs. finish returns
        /// nothing, so its case breaks out and the method ends by returning null.
        /// </summary>
        public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
        {
            switch (hash)
            {
                case 109002835:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    this.finish();
                    #line 11 "/data/MobilePurchase.hx"
                    break;
                }
                
                
                case 1456436943:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return this.get_signature();
                }
                
                
                case 810728655:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return this.get_receipt();
                }
                
                
                case 476994209:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return this.isInitiated();
                }
                
                
                case 767121473:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return this.isCompleted();
                }
                
                
                default:
                {
                    #line 11 "/data/MobilePurchase.hx"
                    return base.__hx_invokeField(field, hash, dynargs);
                }
                
            }
            #line 11 "/data/MobilePurchase.hx"
            return default(object);
        }
        
        
        /// <summary>
        /// Appends this class's member names first and then lets the base class append its own, so
        /// the list runs from this class to its ancestors.
        /// </summary>
        public override   void __hx_getFields(global::Array<object> baseArr)
        {
            #line 11 "/data/MobilePurchase.hx"
            baseArr.push("currency");
            #line 11 "/data/MobilePurchase.hx"
            baseArr.push("amount");
            #line 11 "/data/MobilePurchase.hx"
            baseArr.push("signature");
            #line 11 "/data/MobilePurchase.hx"
            baseArr.push("receipt");
            #line 11 "/data/MobilePurchase.hx"
            baseArr.push("_finisher");
            #line 11 "/data/MobilePurchase.hx"
            baseArr.push("_purchaseDTO");
            #line 11 "/data/MobilePurchase.hx"
            base.__hx_getFields(baseArr);
        }
        
        
    }
}
