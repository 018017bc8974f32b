/*
 * Builds a fixed catalogue of sixteen workplace conversations, each a Dialogue holding an opening
 * line and an array of two or three Option replies. The static list starts empty and is filled
 * only when CreateDialogues runs. That method discards any earlier list and adds the entries in a
 * fixed order, so a dialogue's position in the list is set by where its Add call sits. Each Option
 * pairs a reply line with the answer it receives and a Vector4 of four numbers, whose meaning is
 * left to the code that reads the options.
 */
using System.Collections.Generic;
using UnityEngine;

public static class Dialogues {
	/// <summary>
	/// Initialised to an empty list, so reading it before CreateDialogues runs gives zero entries
	/// rather than null. Code that kept a reference to the old list still sees that old list after
	/// CreateDialogues assigns a new one, so read the field again after rebuilding.
	/// </summary>
	public static List<Dialogue> dialogues = new List<Dialogue>();

	/// <summary>
	/// Each Add appends at the end, so the first dialogue added is index 0 and the last is index
	/// 15. Inserting, removing or moving an entry shifts the index of every entry after it.
	/// </summary>
	public static void CreateDialogues() {
		// Assigning a fresh list instead of adding to the existing one means repeated calls leave
		// exactly sixteen entries rather than piling up duplicates.
		dialogues = new List<Dialogue>();
		// Index 0, with three options. Integer arguments such as 5 convert implicitly to float, so
		// mixing 2.5f and 5 in one Vector4 constructor compiles as written.
		dialogues.Add(new Dialogue(
			"Hey there rookie! Can you help me for a moment? I need help with some overdue paperwork and I don't have time to do it myself.",
			new Option[] {
				new Option("Sure thing, send the papers over.", "Thanks a lot! Now I can finally start binge-watching Thrones of Games with all of this spare time.", new Vector4(2.5f, 5, 5, 0)),
				new Option("Not right now, I'm quite busy myself.", "Thanks for nothing. My boss will kill me...", new Vector4(-5, -5, -5, 0)),
				new Option("Not my problem!", "Great way to make a name for yourself, rookie.", new Vector4(2.5f, 0, -10, 0))
			}));
		// Index 1, with three options. Across the whole catalogue every Vector4 component stays
		// between -15 and 10. Any code that sums or clamps these values sees only that range as
		// long as new entries keep to it.
		dialogues.Add(new Dialogue(
			"What's up? Do you want to hang out after work? I know just the place to relax and relieve your stress. Believe me, the place is bliss. Just don't tell my partner about this, deal?",
			new Option[] {
				new Option("Uhh alright, sounds... sketchy but who cares.", "Great! See you at the Casino's alley at 8.00pm, don't be late.", new Vector4(-10, 5, 5,-10)),
				new Option("This place you're talking about sounds sketchy, count me out.", "You're such a bore.", new Vector4(2.5f, 0, -5, 0)),
				new Option("I'll probably tell your partner, you seem untrustworthy.", "Fine, go ahead, you don't even know where I was planning to go anyway, great collegue you are.", new Vector4(2.5f, 0, -10, 2.5f))
			}));
		// Index 2, with three options. The third option's (1, 5, 5, 2) shows that components need
		// not be multiples of 2.5, even though most entries use such steps.
		dialogues.Add(new Dialogue(
			"Good day to you. Have we met before? I think not. I saw that we are assigned to the same task on the messageboard. We have to make a really indepth report about the loss of saltwater from the jacuzzi of the higher-ups. When do you want to work on this?",
			new Option[] {
				new Option("I will send you a message soon! Could you give me your name so I can add you on facebook?", "Cool. Yes sure thing, my name's on my name tag obviously. Don't wait too long with sending the mail!", new Vector4(5, 2.5f, 5, 0)),
				new Option("Being the diligent worker I am, I'll probably contact you next year.", "Wait what? We will get fired like this!", new Vector4(0, -5, -7.5f, -5)),
				new Option("Alright, thanks for getting in contact with me, let's work on it in the weekends.", "Cool, let's show them what we're made of!", new Vector4(1, 5, 5, 2))
			}));
		// Index 3, with three options. Response strings are stored exactly as given, including
		// runs of periods and misspellings, so any length limit or formatting is up to the code
		// that displays them.
		dialogues.Add(new Dialogue(
			"Yo! Do you need some help writing your reports? I'd be happy to help you out. It will probably release some of the pent up stress!",
			new Option[] {
				new Option("What do you ask for it?", "Tsk. How dare you even think of me like that. I am just trying to help you out...... Uh well that'll be 100 bucks buddy, no? Okay, have it your way.", new Vector4(4, 0, 0, 5)),
				new Option("Stress? What are you talking about, I am the definition of serinity.", "You can't fool me with your babbeling, everyone in this damned building is ladden with stress and insane workloads.", new Vector4(5, 0, -7.5f, -5)),
				new Option("How nice of you, there are still good people left on this planet!", "Hah, nice. Yes I'm great! I'm glad to have been of service! I just forgot to tell you that reports are not my forte, but ah well it's the thought that counts right?", new Vector4(2.5f, 7.5f, 2, -10))
			}));
		// Index 4, with three options. Its third option is negative in the first and third
		// components and zero in the other two.
		dialogues.Add(new Dialogue(
			"Over here. Hi are you interested in my mixtapes? I've got a soundcloud account with all sorts of great music and mixtapes.",
			new Option[] {
				new Option("Why are you even trying to find buyers within this godforsaken company, but yes please. Give me your best mixtape.", "People like you keep me going man, thanks, follow me on youtube and instagram for more!", new Vector4(-5, 2.5f, 2.5f, -2.5f)),
				new Option("Please just leave me alone. I'm drowning in misery as it is already.", "Sorry to hear that man, but that is all the more of a reason to buy this sick mixtape, you dig?", new Vector4(0, -5, -3, 0)),
				new Option("Go to the fourth floor, they love young talent like you over there.", "Thanks! I appreciate it, onwards to the fourth floor it is!", new Vector4(-5, 0, -5, 0))
			}));
		// Index 5 is the first entry with only two options, so code reading the options must use
		// the array's length rather than assume three. Its first option's (10, 10, 10, 10) is not
		// exceeded in any component by any other option in the catalogue.
		dialogues.Add(new Dialogue(
			"Good Day, I've come in your boss' name. He thinks that he has a special assignment for you. It's rather difficult but we are sure that you can handle it... Well what do you say?",
			new Option[] {
				new Option("Great, I've been waiting for this for a while, thanks for the opportunity!", "Good luck, we'll be in touch.", new Vector4(10, 10, 10, 10)),
				new Option("I have to decline, unfortunately. My priorities are a bit more different than one might expect.", "How unfortunate, we do appreciate your honesty to us. That counts for something, now doesn't it?", new Vector4(-5, 5, -7.5f, -2.5f))
			}));
		// Index 6, with two options. It has the shortest opening line in the catalogue.
		dialogues.Add(new Dialogue(
			"Hello, did you call me?",
			new Option[] {
				new Option("Uh no, I think I even threw my phone away, sorry.", "Oh well... Noone ever calls me to say hi anymore.", new Vector4(0, 0, -3, 0)),
				new Option("(Lie) Yes I called you. We should do that again sometime in near future. Have a lovely day.", "I knew it was you, don't you dare to prank me again you dasterly basterd you!", new Vector4(0, 2, 2, 0))
			}));
		// Index 7, with three options. All three options leave the second component at 0.
		dialogues.Add(new Dialogue(
			"Hi, I am from the HR department. How are you enjoying your job so far?",
			new Option[] {
				new Option("Every day I stray further from my own morals. The world keeps turning yet I stand firmly still without any form of progression. I loathe the time I spend in this unholy construction.", "Alright, thank you for your constructive feedback. We will see what we can do!", new Vector4(5, 0, -8, -5)),
				new Option("I love it, couldn't get any better.", "Great! That's what we want to hear, employees who lie to us.", new Vector4(5, 0, -5, -1)),
				new Option("Could be better, the coffee is usually cold and the personal is rather... strange at times.", "Thank you for your honesty, we will try to work on the point that you described, thank you for your time.", new Vector4(-5, 0, 5, 2.5f))
			}));
		// Index 8, with three options. The first option's -15 in the third component is the lowest
		// value anywhere in the catalogue.
		dialogues.Add(new Dialogue(
			"Hey I'm new here. Would you like to team up for the company's large project? I'd like to work together with someone who is relatively new as well, we could both learn from each other!",
			new Option[] {
				new Option("No.", "Well that's a letdown. I figured that you would've had a reason at the very least to no team up with me.", new Vector4(0, 5, -15, -5)),
				new Option("Why not, learning new things is always a good thing!", "Awesome, thank you so much!", new Vector4(-7.5f, -7.5f, 3.5f, 5)),
				new Option("I prefer to work alone, sorry. I'm not much of a teamplayer.", "Ah okay, well at least I've tried! No need to apologise good sir!", new Vector4(0, 5, -5, -5))
			}));
		// Index 9, with two options. The first option's third component of 10 ties index 5 for the
		// highest in that component.
		dialogues.Add(new Dialogue(
			"Quick! I need help, I cut myself really bad. Please can anyone get me a first-aid kit?!",
			new Option[] {
				new Option("Do not fear citizen of the sovereign state, I shall save you even if it costs me my life!", "Oh my hero, thank you so much random stranger whom i've never met before!", new Vector4(-2.5f, 2.5f, 10, 5)),
				new Option("Anyone, but me...guys?", "Thanks for the effort, white knight. Someone please help me!", new Vector4(5, -2.5f, -7.5f, -2.5f))
			}));
		// Index 10, with two options. The fourth components run from -10 to 7.5.
		dialogues.Add(new Dialogue(
			"Hello youngster, I'll be going on a businesstrip for the company to gather an additional businesspartners for complementary deals and such. We, the company, would be in your debt for this favor!",
			new Option[] {
				new Option("You wish, I'm not dedicating my whole life for the sake of the company.", "Bah, as if you ever had a life before you started working for us.", new Vector4(0, 2.5f, -5, -10)),
				new Option("But ofcourse! I'd love to help the company and you of all people. The company feels like a closely knit family to me!", "Heartwarming for sure. The employees of this company are sure as hell a close and strong family, and you are one of them!", new Vector4(5, 0, 3, 7.5f))
			}));
		// Index 11, with two options. The first option is positive in every component except the
		// first, which is 5 as well, so all four are positive.
		dialogues.Add(new Dialogue(
			"Just quick question. Can you take my shifts for the coming week? I planned a vacantion but I couldn't find anyone who wanted to fill in for me. I'd appreciate it from the bottom of my heart and my soul.",
			new Option[] {
				new Option("You got it! That's what collegues are for dear collegue!", "I can't thank you enough, you're the best! I'll send you a postal card.", new Vector4(5, 7.5f, 5, 5)),
				new Option("Sorry, but not sorry. You should've thought about that while planning your holiday.", "Good gracious, how could you. I've been saving for this holiday for years!", new Vector4(0, 0, -5, -3))
			}));
		// Index 12, with three options. The slashes around the opening words are plain characters
		// in the literal and reach whatever displays the text unchanged.
		dialogues.Add(new Dialogue(
			"/Hey, between you and me/, I really want to quit working here. So I figured that I'd start my own business, care to join me when I'm up and running?",
			new Option[] {
				new Option("I feel you, let's get out of here as soon as possible!", "Yeah, thanks, let's make this work!", new Vector4(5, 0, 0, -10)),
				new Option("I might have to report you to our boss.", "No wait, don't do that. Just keep this to yourself please?", new Vector4(0, 0, -10, 5)),
				new Option("Nah I'm fine living my live in this boring as all hell place.", "Well, okay. Whatever floats your boat I guess.", new Vector4(2.5f, 0, -2.5f, 2.5f))
			}));
		// Index 13, with three options. The tildes in the first response are likewise ordinary
		// characters in the string.
		dialogues.Add(new Dialogue(
			"Hey mah dude, care to get yourself some good old grass, if you know what I mean?",
			new Option[] {
				new Option("Sorry, I am not into gardening.", "I feel you, if you ever feel like reaching ~high~ places, let me know.", new Vector4(5, 0, -3, 2.5f)),
				new Option("Yes my dude, show me da way to the grass.", "Hah I knew that you needed some of this stuff to survive this place.", new Vector4(-4, 5, 2, -5)),
				new Option("Not into drugs and dealer, unfortunately, for you.", "Okay okay, now if you don't mind. I've got someplace high to be!", new Vector4(5, 0, -5, 3))
			}));
		// Index 14, with two options. Its two Vector4 values differ in sign in all but the second
		// component, where the first option has 0.
		dialogues.Add(new Dialogue(
			"Hello, I found out that your computer has a virus which can compromise the security of the whole company! I need to stop the virus.",
			new Option[] {
				new Option("No, I love my laptop too much.", "But, but... we will lose a fortune on lost data alone...", new Vector4(5, 0, -10, -10)),
				new Option("Sure, take it and all of my belongings on it.", "Thanks, this helps the company a lot, also all data of the employees is much safer now!", new Vector4(-2.5f, 5, 2.5f, 8))
			}));
		// Index 15 is the last entry. The comma after its final Option is allowed in a C# array
		// initializer and adds no element, so this array still holds three options.
		dialogues.Add(new Dialogue(
			"HeyHo, we are gathering people for a business-trip, are you interested in joining? We're going to the swimming pool.",
			new Option[] {
				new Option("I can't swim.", "If you don't want to come then that's okay...", new Vector4(2, -7.5f, -1, -2.5f)),
				new Option("I love business-trips, count me in!", "Great, the trip was yesterday so you're too late.", new Vector4(-8, 6, 8, 2.5f)),
				new Option("I prefer not to swim in the same water where people like you have been in.", "How rude!", new Vector4(3, -7, 0, -7.5f)),
			}));
	}
}
