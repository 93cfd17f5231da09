/*
 * Holds one friend entry: id, first and last name, image URL, a selection flag and a numeric
 * field, plus a lowercase search string. The search string is derived from the names when the
 * object is built. The constructor turns null names into empty strings before building that
 * string, so later lowercase matching never sees a null name. The overrides let the Haxe runtime
 * read and write every field by name, with an unboxed double path for random.
 */
namespace lorvinor.facebook {
    public class FacebookFriend : haxe.lang.HxObject {
        
        /// <summary>
        /// Skips the constructor body, so all fields keep their defaults: null strings, false and
        /// 0. quickSearch is not built.
        /// </summary>
        public FacebookFriend(haxe.lang.EmptyObject empty) {
        }
        
        
        public FacebookFriend(string id, string firstName, string lastName, string imageUrl) {
            global::lorvinor.facebook.FacebookFriend.__hx_ctor_pf_facebook_FacebookFriend(this, id, firstName, lastName, imageUrl);
        }
        
        
        /// <summary>
        /// Always starts with random = 1 and selected = false. imageUrl and id are stored as given,
        /// even when null.
        /// </summary>
        public static void __hx_ctor_pf_facebook_FacebookFriend(global::lorvinor.facebook.FacebookFriend __temp_me343, string id, string firstName, string lastName, string imageUrl) {
            __temp_me343.random = ((int) (1) );
            __temp_me343.selected = false;
            __temp_me343.id = id;
            // A null first or last name becomes "", so the ToLowerInvariant calls below never run
            // on null.
            if (global::haxe.lang.Runtime.eq(((object) (firstName) ), ((object) (((string) (null)) ) ))) {
                __temp_me343.firstName = "";
            }
            else {
                __temp_me343.firstName = firstName;
            }
            
            if (global::haxe.lang.Runtime.eq(((object) (lastName) ), ((object) (((string) (null)) ) ))) {
                __temp_me343.lastName = "";
            }
            else {
                __temp_me343.lastName = lastName;
            }
            
            // Culture-invariant lowercasing with one space between the names. For example, "Ann"
            // and null give "ann " with a trailing space, and null with "Lee" gives " lee". The
            // string is computed once here, so later writes to firstName or lastName do not update
            // it.
            __temp_me343.quickSearch = ((__temp_me343.firstName.ToLowerInvariant() + " ") + __temp_me343.lastName.ToLowerInvariant());
            __temp_me343.imageUrl = imageUrl;
        }
        
        
        public static object __hx_createEmpty() {
            return new global::lorvinor.facebook.FacebookFriend(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
        }
        
        
        public static object __hx_create(global::Array arr) {
            // Converts each of the four array entries with Runtime.toString, in the order id,
            // firstName, lastName, imageUrl.
            return new global::lorvinor.facebook.FacebookFriend(global::haxe.lang.Runtime.toString(((object) (arr[0]) )), global::haxe.lang.Runtime.toString(((object) (arr[1]) )), global::haxe.lang.Runtime.toString(((object) (arr[2]) )), global::haxe.lang.Runtime.toString(((object) (arr[3]) )));
        }
        
        
        public string id;
        
        public string firstName;
        
        public string lastName;
        
        public string imageUrl;
        
        public bool selected;
        
        /// <summary>
        /// Held as an int but exposed to the runtime's numeric path as a double.
        /// </summary>
        public int random;
        
        public string quickSearch;
        
        /// <summary>
        /// Unboxed write for random. The double is cast to int, which drops the fraction, so 2.9
        /// becomes 2.
        /// </summary>
        public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
            if (( hash == 932127235 )) {
                this.random = ((int) (value) );
                return value;
            }
            return base.__hx_setField_f(field, hash, value, handleProperties);
        }
        
        
        /// <summary>
        /// Boxed writes convert the value to each field's type. Writing a name here does not
        /// rebuild quickSearch.
        /// </summary>
        public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
            switch (hash) {
                case 1623263797:
                {
                    this.quickSearch = global::haxe.lang.Runtime.toString(value);
                    return value;
                }
                
                
                case 932127235:
                {
                    this.random = global::haxe.lang.Runtime.toInt(value);
                    return value;
                }
                
                
                case 829237851:
                {
                    this.selected = global::haxe.lang.Runtime.toBool(value);
                    return value;
                }
                
                
                case 71012052:
                {
                    this.imageUrl = global::haxe.lang.Runtime.toString(value);
                    return value;
                }
                
                
                case 1548258241:
                {
                    this.lastName = global::haxe.lang.Runtime.toString(value);
                    return value;
                }
                
                
                case 2144202395:
                {
                    this.firstName = global::haxe.lang.Runtime.toString(value);
                    return value;
                }
                
                
                case 23515:
                {
                    this.id = global::haxe.lang.Runtime.toString(value);
                    return value;
                }
                
                default:
                {
                    return base.__hx_setField(field, hash, value, handleProperties);
                }
                
            }
            
        }
        
        
        /// <summary>
        /// Returns the raw field for each known hash. Unknown hashes go to the base class.
        /// </summary>
        public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
            switch (hash) {
                case 1623263797:
                {
                    return this.quickSearch;
                }
                
                
                case 932127235:
                {
                    return this.random;
                }
                
                
                case 829237851:
                {
                    return this.selected;
                }
                
                
                case 71012052:
                {
                    return this.imageUrl;
                }
                
                
                case 1548258241:
                {
                    return this.lastName;
                }
                
                
                case 2144202395:
                {
                    return this.firstName;
                }
                
                
                case 23515:
                {
                    return this.id;
                }
                
                default:
                {
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
            
        }
        
        
        /// <summary>
        /// Unboxed read of random, widened from int to double.
        /// </summary>
        public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
            if (( hash == 932127235 )) {
                return ((double) (this.random) );
            }
            return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
        }
        
        
        /// <summary>
        /// Lists the seven fields in the reverse of their declaration order, then appends the base
        /// class's fields.
        /// </summary>
        public override void __hx_getFields(global::Array<object> baseArr) {
            baseArr.push("quickSearch");
            baseArr.push("random");
            baseArr.push("selected");
            baseArr.push("imageUrl");
            baseArr.push("lastName");
            baseArr.push("firstName");
            baseArr.push("id");
            base.__hx_getFields(baseArr);
        }
        
    }
    
}
