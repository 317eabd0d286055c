/*
 * Declares 208 public, empty, unsealed classes, each derived from one of three closed forms of
 * AbstractSubscriber: AbstractSubscriber<Wrapper<X>>, AbstractSubscriber<Dummy<Y>> or
 * AbstractSubscriber<Dummy<Z>>. The letter in a class name picks its form: every X class uses
 * Wrapper<X>, every Y class uses Dummy<Y> and every Z class uses Dummy<Z>. Apart from a lone Z252
 * at the start, the classes come in triples X, Y, Z for each number from 253 through 321. None of
 * them adds a member, so all fields, methods and construction come from AbstractSubscriber and its
 * type arguments. The classes differ only in their own type identity and the base they close over,
 * and no class here refers to another.
 */
namespace TasksAndInstances
{
    /// <summary>
    /// Z252 is the only number without an X or Y class beside it. That makes Dummy&lt;Z&gt; the
    /// most used base here, with 70 subclasses (Z252 through Z321). Each of the other two bases has
    /// 69, because 321 − 253 + 1 = 69.
    /// </summary>
    public class MillionsOfSubscribersZ252 : AbstractSubscriber<Dummy<Z>>
    {
    }

    /// <summary>
    /// X classes are the only ones here whose base argument is Wrapper rather than Dummy. Changing
    /// this argument to Dummy&lt;X&gt; would create a fourth closed form of AbstractSubscriber with
    /// its own separate static storage. It would also make the class no longer convertible to
    /// AbstractSubscriber&lt;Wrapper&lt;X&gt;&gt;.
    /// </summary>
    public class MillionsOfSubscribersX253 : AbstractSubscriber<Wrapper<X>>
    {
    }

    /// <summary>
    /// Static fields of a generic class belong to each closed type, not to its derived classes. So
    /// Y253 and every other Y class share one copy of any static field declared in
    /// AbstractSubscriber&lt;Dummy&lt;Y&gt;&gt;, and a value written there through one of them is
    /// seen by all 69.
    /// </summary>
    public class MillionsOfSubscribersY253 : AbstractSubscriber<Dummy<Y>>
    {
    }

    /// <summary>
    /// Z253 and Z252 have the same base but are distinct types. typeof, GetType and an is test
    /// against Z253 tell them apart, while an is test against
    /// AbstractSubscriber&lt;Dummy&lt;Z&gt;&gt; matches both.
    /// </summary>
    public class MillionsOfSubscribersZ253 : AbstractSubscriber<Dummy<Z>>
    {
    }

    /// <summary>
    /// With no constructor declared, the compiler gives each class a public parameterless
    /// constructor that calls the base's parameterless constructor. So
    /// AbstractSubscriber&lt;Wrapper&lt;X&gt;&gt; must have an accessible one for X254 to compile.
    /// If the base came to require arguments, every class here would need its own constructor
    /// passing them on.
    /// </summary>
    public class MillionsOfSubscribersX254 : AbstractSubscriber<Wrapper<X>>
    {
    }

    /// <summary>
    /// Each class is concrete and has an empty body, so compiling needs the base chain to leave no
    /// abstract member unimplemented. Adding an abstract member to AbstractSubscriber would break
    /// all 208 classes at once, while adding a virtual member with a body would not.
    /// </summary>
    public class MillionsOfSubscribersY254 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ254 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX255 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY255 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ255 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX256 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY256 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ256 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX257 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY257 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ257 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX258 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY258 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ258 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX259 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY259 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ259 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX260 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY260 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ260 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX261 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY261 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ261 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX262 : AbstractSubscriber<Wrapper<X>>
    {
    }

    /// <summary>
    /// Any constraint AbstractSubscriber puts on its type parameter must be met by
    /// Wrapper&lt;X&gt;, Dummy&lt;Y&gt; and Dummy&lt;Z&gt;. Tightening that constraint affects
    /// every class here at once, split three ways by argument: for example, if Dummy&lt;Y&gt;
    /// failed a new constraint, all 69 Y classes such as Y262 would stop compiling while the X and
    /// Z classes would not.
    /// </summary>
    public class MillionsOfSubscribersY262 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ262 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX263 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY263 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ263 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX264 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY264 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ264 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX265 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY265 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ265 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX266 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY266 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ266 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX267 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY267 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ267 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX268 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY268 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ268 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX269 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY269 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ269 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX270 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY270 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ270 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX271 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY271 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ271 : AbstractSubscriber<Dummy<Z>>
    {
    }

    /// <summary>
    /// The runtime builds only three closed forms of AbstractSubscriber for all these classes, plus
    /// the closed types Wrapper&lt;X&gt;, Dummy&lt;Y&gt; and Dummy&lt;Z&gt;. Each of the 208
    /// subclasses adds one type of its own but no new generic form.
    /// </summary>
    public class MillionsOfSubscribersX272 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY272 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ272 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX273 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY273 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ273 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX274 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY274 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ274 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX275 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY275 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ275 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX276 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY276 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ276 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX277 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY277 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ277 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX278 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY278 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ278 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX279 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY279 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ279 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX280 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY280 : AbstractSubscriber<Dummy<Y>>
    {
    }

    /// <summary>
    /// If AbstractSubscriber has a static constructor, it runs at most once per closed form. So it
    /// runs once for all 70 Z classes together, triggered by whichever Z class is first used, not
    /// once per class.
    /// </summary>
    public class MillionsOfSubscribersZ280 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX281 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY281 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ281 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX282 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY282 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ282 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX283 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY283 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ283 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX284 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY284 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ284 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX285 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY285 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ285 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX286 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY286 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ286 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX287 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY287 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ287 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX288 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY288 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ288 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX289 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY289 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ289 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX290 : AbstractSubscriber<Wrapper<X>>
    {
    }

    /// <summary>
    /// C# classes cannot be variant, so a Y class such as Y290 is not convertible to
    /// AbstractSubscriber&lt;Dummy&lt;Z&gt;&gt; or AbstractSubscriber&lt;Wrapper&lt;X&gt;&gt;,
    /// whatever Dummy&lt;Y&gt; and Dummy&lt;Z&gt; have in common. A single variable or collection
    /// can hold subscribers of more than one of the three forms only through a type that all three
    /// closed forms share.
    /// </summary>
    public class MillionsOfSubscribersY290 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ290 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX291 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY291 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ291 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX292 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY292 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ292 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX293 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY293 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ293 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX294 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY294 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ294 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX295 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY295 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ295 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX296 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY296 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ296 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX297 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY297 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ297 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX298 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY298 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ298 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX299 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY299 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ299 : AbstractSubscriber<Dummy<Z>>
    {
    }

    /// <summary>
    /// With an empty body, an instance's state and behaviour are exactly those of its base.
    /// Instances of X300 and X299 therefore act the same for every inherited member, unless some
    /// code checks the exact runtime type.
    /// </summary>
    public class MillionsOfSubscribersX300 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY300 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ300 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX301 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY301 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ301 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX302 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY302 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ302 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX303 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY303 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ303 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX304 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY304 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ304 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX305 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY305 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ305 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX306 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY306 : AbstractSubscriber<Dummy<Y>>
    {
    }

    /// <summary>
    /// None of these classes is sealed, so each may serve as a base for further classes. A type
    /// derived from Z306 still closes AbstractSubscriber over Dummy&lt;Z&gt; and so shares that
    /// form's static storage with every Z class here.
    /// </summary>
    public class MillionsOfSubscribersZ306 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX307 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY307 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ307 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX308 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY308 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ308 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX309 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY309 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ309 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX310 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY310 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ310 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX311 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY311 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ311 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX312 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY312 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ312 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX313 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY313 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ313 : AbstractSubscriber<Dummy<Z>>
    {
    }

    /// <summary>
    /// All the classes are public members of the TasksAndInstances namespace. Code in another
    /// assembly that references this one can name them, create them through their implicit public
    /// constructors and derive from them.
    /// </summary>
    public class MillionsOfSubscribersX314 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY314 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ314 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX315 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY315 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ315 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX316 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY316 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ316 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX317 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY317 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ317 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX318 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY318 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ318 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX319 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY319 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ319 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX320 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY320 : AbstractSubscriber<Dummy<Y>>
    {
    }

    public class MillionsOfSubscribersZ320 : AbstractSubscriber<Dummy<Z>>
    {
    }

    public class MillionsOfSubscribersX321 : AbstractSubscriber<Wrapper<X>>
    {
    }

    public class MillionsOfSubscribersY321 : AbstractSubscriber<Dummy<Y>>
    {
    }

    /// <summary>
    /// Z321 ends the run. A new number n added after it keeps the pattern by giving Xn a
    /// Wrapper&lt;X&gt; base and giving Yn and Zn Dummy&lt;Y&gt; and Dummy&lt;Z&gt; bases. For
    /// example, adding 322 would raise the counts for the three bases to 70, 70 and 71.
    /// </summary>
    public class MillionsOfSubscribersZ321 : AbstractSubscriber<Dummy<Z>>
    {
    }
}
