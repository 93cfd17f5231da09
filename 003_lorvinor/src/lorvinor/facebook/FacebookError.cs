/*
 * Carries a numeric code and a message, both set once through the constructor. Values can be read
 * directly, through the virtual getters, or by name through the Haxe runtime. The field overrides
 * route errorCode through an unboxed double path as well as a boxed object path. errorMessage goes
 * only through the object path.
 */
namespace lorvinor.facebook {
    public class FacebookError : haxe.lang.HxObject {
        
        /// <summary>
        /// Skips the constructor body, so errorCode stays 0 and errorMessage stays null until they
        /// are set by name.
        /// </summary>
        public FacebookError(haxe.lang.EmptyObject empty) {
        }
        
        
        public FacebookError(double errorCode, string errorMessage) {
            global::lorvinor.facebook.FacebookError.__hx_ctor_pf_facebook_FacebookError(this, errorCode, errorMessage);
        }
        
        
        /// <summary>
        /// Copies both values as given. A null message is kept as null, not replaced.
        /// </summary>
        public static void __hx_ctor_pf_facebook_FacebookError(global::lorvinor.facebook.FacebookError __temp_me342, double errorCode, string errorMessage) {
            __temp_me342.errorCode = errorCode;
            __temp_me342.errorMessage = errorMessage;
        }
        
        
        public static object __hx_createEmpty() {
            return new global::lorvinor.facebook.FacebookError(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
        }
        
        
        public static object __hx_create(global::Array arr) {
            return new global::lorvinor.facebook.FacebookError(global::haxe.lang.Runtime.toDouble(((object) (arr[0]) )), global::haxe.lang.Runtime.toString(((object) (arr[1]) )));
        }
        
        
        /// <summary>
        /// Stored as a double, so codes keep the numeric type used by the runtime.
        /// </summary>
        public double errorCode;
        
        public string errorMessage;
        
        public virtual double get_errorCode() {
            return this.errorCode;
        }
        
        
        public virtual string get_errorMessage() {
            return this.errorMessage;
        }
        
        
        /// <summary>
        /// Unboxed write path. Only errorCode is numeric here, so every other name goes to the base
        /// class.
        /// </summary>
        public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
            if (( hash == 1747791125 )) {
                this.errorCode = value;
                return value;
            }
            return base.__hx_setField_f(field, hash, value, handleProperties);
        }
        
        
        /// <summary>
        /// Boxed write path. The value is converted to each field's type first, so a boxed number
        /// given for errorCode is stored as a double.
        /// </summary>
        public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
            switch (hash) {
                case 1262557919:
                {
                    this.errorMessage = global::haxe.lang.Runtime.toString(value);
                    return value;
                }
                
                
                case 1747791125:
                {
                    this.errorCode = global::haxe.lang.Runtime.toDouble(value);
                    return value;
                }
                
                default:
                {
                    return base.__hx_setField(field, hash, value, handleProperties);
                }
                
            }
            
        }
        
        
        /// <summary>
        /// When handleProperties is true, reads go through the virtual getters, so a subclass
        /// override of get_errorCode or get_errorMessage takes effect. Otherwise the raw field is
        /// returned. Getter names return closures bound to this instance.
        /// </summary>
        public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
            switch (hash) {
                case 1340082024:
                {
                    return new global::haxe.lang.Closure(this, "get_errorMessage", 1340082024);
                }
                
                
                case 697368812:
                {
                    return new global::haxe.lang.Closure(this, "get_errorCode", 697368812);
                }
                
                
                case 1262557919:
                {
                    if (handleProperties) {
                        return this.get_errorMessage();
                    }
                    else {
                        return this.errorMessage;
                    }
                    
                }
                
                
                case 1747791125:
                {
                    if (handleProperties) {
                        return this.get_errorCode();
                    }
                    else {
                        return this.errorCode;
                    }
                    
                }
                
                default:
                {
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
            
        }
        
        
        /// <summary>
        /// Unboxed read of errorCode, applying the same getter rule as __hx_getField but without
        /// boxing the double.
        /// </summary>
        public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
            if (( hash == 1747791125 )) {
                if (handleProperties) {
                    return this.get_errorCode();
                }
                else {
                    return this.errorCode;
                }
                
            }
            return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
        }
        
        
        /// <summary>
        /// Calls the getters by name. The result of get_errorCode is boxed into an object.
        /// </summary>
        public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
            switch (hash) {
                case 1340082024:
                {
                    return this.get_errorMessage();
                }
                
                
                case 697368812:
                {
                    return this.get_errorCode();
                }
                
                default:
                {
                    return base.__hx_invokeField(field, hash, dynargs);
                }
                
            }
            
        }
        
        
        /// <summary>
        /// Adds both fields ahead of the base class's fields.
        /// </summary>
        public override void __hx_getFields(global::Array<object> baseArr) {
            baseArr.push("errorMessage");
            baseArr.push("errorCode");
            base.__hx_getFields(baseArr);
        }
        
    }
    
}
